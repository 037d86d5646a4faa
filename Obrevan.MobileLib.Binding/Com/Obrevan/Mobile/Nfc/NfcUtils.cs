/*
 * Exposes a set of static Java helpers that take NFC intents to C#. Each static method packs its
 * arguments into a stack-allocated JNI argument block and calls the matching Java static method
 * through the shared _members cache, using a "name.signature" key. It then turns what Java returns
 * into a managed object, a byte array or a bool. AddTechnologyResolver and EnableDebugLogging
 * return nothing; the others read an Intent. The constructor and peer properties let the class
 * also be created or wrapped as an ordinary Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Nfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/nfc/NfcUtils", DoNotGenerateAcw=true)]
	public class NfcUtils : global::Java.Lang.Object {
		/// <summary>
		/// Looks up and caches the Java class and its method IDs. Every call below passes a key
		/// that must match the Java method name and JNI signature exactly, or the lookup fails at
		/// run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/nfc/NfcUtils", typeof (NfcUtils));

		/// <summary>
		/// Raw JNI handle of the Java class, for code in this assembly that needs the class
		/// reference itself.
		/// </summary>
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
			// ThresholdClass and ThresholdType give the runtime the Java class and managed type
			// this wrapper is bound to, so it can tell an exact instance from a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference and later releases it.
		/// </summary>
		protected NfcUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']/constructor[@name='NfcUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NfcUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for instance when this peer
			// is made for an instance Java created. No second Java instance is made then.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() is used rather than the declared class so a managed subclass gets its own
			// Java class. The handle is set before FinishCreateInstance runs the Java constructor,
			// so the peer is already linked if Java calls back into it during construction.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']/method[@name='addTechnologyResolver' and count(parameter)=1 and parameter[1][@type='Func2<String, Tag, String>']]"
		[Register ("addTechnologyResolver", "(Lcom/obrevan/mobile/utils/Func2;)V", "")]
		public static unsafe void AddTechnologyResolver (global::Com.Obrevan.Mobile.Utils.IFunc2? resolver)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null resolver reaches Java as a null reference.
				__args [0] = new JniArgumentValue (resolver);
				_members.StaticMethods.InvokeVoidMethod ("addTechnologyResolver.(Lcom/obrevan/mobile/utils/Func2;)V", __args);
			} finally {
				// Keeps the managed resolver reachable until Java has returned, so its Java peer
				// cannot be released in the middle of the call.
				GC.KeepAlive (resolver);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']/method[@name='enableDebugLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableDebugLogging", "(Z)V", "")]
		public static unsafe void EnableDebugLogging (bool isEnabled)
		{
			// The bool crosses as a JNI boolean; no object is passed, so nothing has to be kept
			// alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isEnabled);
			_members.StaticMethods.InvokeVoidMethod ("enableDebugLogging.(Z)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']/method[@name='getPendingTlcpCommand' and count(parameter)=1 and parameter[1][@type='Intent']]"
		[Register ("getPendingTlcpCommand", "(Landroid/content/Intent;)Lnet/selvofen/mc/utils/PendingTlcpCommand;", "")]
		public static unsafe global::Net.Selvofen.MC.Utils.PendingTlcpCommand? GetPendingTlcpCommand (global::Android.Content.Intent? intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPendingTlcpCommand.(Landroid/content/Intent;)Lnet/selvofen/mc/utils/PendingTlcpCommand;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it; a null result from Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Utils.PendingTlcpCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']/method[@name='getTagId' and count(parameter)=1 and parameter[1][@type='Intent']]"
		[Register ("getTagId", "(Landroid/content/Intent;)[B", "")]
		public static unsafe byte[] GetTagId (global::Android.Content.Intent? intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getTagId.(Landroid/content/Intent;)[B", __args);
				// Copies the returned Java byte array into a new managed array; a null Java result
				// yields null.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']/method[@name='getTransportMode' and count(parameter)=1 and parameter[1][@type='Intent']]"
		[Register ("getTransportMode", "(Landroid/content/Intent;)Lnet/selvofen/mc/tlcp/model/TransportChannel;", "")]
		public static unsafe global::Net.Selvofen.MC.Tlcp.Model.TransportChannel? GetTransportMode (global::Android.Content.Intent? intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getTransportMode.(Landroid/content/Intent;)Lnet/selvofen/mc/tlcp/model/TransportChannel;", __args);
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.TransportChannel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.nfc']/class[@name='NfcUtils']/method[@name='isNfcIntent' and count(parameter)=1 and parameter[1][@type='Intent']]"
		[Register ("isNfcIntent", "(Landroid/content/Intent;)Z", "")]
		public static unsafe bool IsNfcIntent (global::Android.Content.Intent? intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent);
				// The Java boolean comes back directly as a C# bool, with no reference to release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isNfcIntent.(Landroid/content/Intent;)Z", __args);
				return __rm;
			} finally {
				GC.KeepAlive (intent);
			}
		}
	}
}
