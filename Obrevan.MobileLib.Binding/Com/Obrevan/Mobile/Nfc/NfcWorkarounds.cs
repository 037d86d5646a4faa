/*
 * Forwards three static calls about NFC reader mode to Java. One passes a Context and a Bundle of
 * options, one reads an optional delay value for a Context, and one returns a yes/no answer for a
 * Context and a Tag. Each method fills a stack-allocated JNI argument block, invokes the Java
 * static method by its cached name-and-signature key, and keeps its managed arguments alive until
 * Java returns. The constructor and peer members let the class be wrapped or instantiated like any
 * other Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Nfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcWorkarounds']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/nfc/NfcWorkarounds", DoNotGenerateAcw=true)]
	public class NfcWorkarounds : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and method IDs for this type; the string keys in the calls below
		/// must match the Java names and JNI signatures.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/nfc/NfcWorkarounds", typeof (NfcWorkarounds));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected NfcWorkarounds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcWorkarounds']/constructor[@name='NfcWorkarounds' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NfcWorkarounds () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance already backs this peer, so construction
			// stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The runtime type is passed so a managed subclass creates an instance of its own Java
			// class. The handle is set before the Java constructor runs in FinishCreateInstance.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcWorkarounds']/method[@name='applyNfcReaderModeOptions' and count(parameter)=2 and parameter[1][@type='Context'] and parameter[2][@type='Bundle']]"
		[Register ("applyNfcReaderModeOptions", "(Landroid/content/Context;Landroid/os/Bundle;)V", "")]
		public static unsafe void ApplyNfcReaderModeOptions (global::Android.Content.Context? context, global::Android.OS.Bundle? extras)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				// A null Context or Bundle is passed to Java as a JNI null.
				__args [1] = new JniArgumentValue (extras);
				_members.StaticMethods.InvokeVoidMethod ("applyNfcReaderModeOptions.(Landroid/content/Context;Landroid/os/Bundle;)V", __args);
			} finally {
				// Both arguments stay reachable until the call returns, so neither Java peer can
				// be released while Java is using it.
				GC.KeepAlive (context);
				GC.KeepAlive (extras);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcWorkarounds']/method[@name='getReaderModePresenceCheckDelayOverride' and count(parameter)=1 and parameter[1][@type='Context']]"
		[Register ("getReaderModePresenceCheckDelayOverride", "(Landroid/content/Context;)Ljava/lang/Integer;", "")]
		public static unsafe global::Java.Lang.Integer? GetReaderModePresenceCheckDelayOverride (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getReaderModePresenceCheckDelayOverride.(Landroid/content/Context;)Ljava/lang/Integer;", __args);
				// The result is a boxed java.lang.Integer, not an int, so Java can return null.
				// Callers must check for null before reading its value.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcWorkarounds']/method[@name='isReaderModeRequiredForCards' and count(parameter)=2 and parameter[1][@type='Context'] and parameter[2][@type='Tag']]"
		[Register ("isReaderModeRequiredForCards", "(Landroid/content/Context;Landroid/nfc/Tag;)Z", "")]
		public static unsafe bool IsReaderModeRequiredForCards (global::Android.Content.Context? context, global::Android.Nfc.Tag? tag)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (tag);
				// Two objects go in and a JNI boolean comes out, so no returned reference needs
				// releasing.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isReaderModeRequiredForCards.(Landroid/content/Context;Landroid/nfc/Tag;)Z", __args);
				return __rm;
			} finally {
				GC.KeepAlive (context);
				// Both arguments are kept alive past the call, in the same way as in
				// ApplyNfcReaderModeOptions.
				GC.KeepAlive (tag);
			}
		}
	}
}
