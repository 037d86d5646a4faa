/*
 * Wraps the Java class LogonManagerImpl so that managed code can call its updateAccessToken method
 * and Java can call back into a managed override of it. A managed call turns both strings into JNI
 * references, invokes the Java method through the shared peer-member table, then releases the
 * references. A Java call arrives at the static n_ method, which finds the managed wrapper for the
 * Java object and calls the virtual UpdateAccessToken.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='LogonManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/LogonManagerImpl", DoNotGenerateAcw = true)]
	public class LogonManagerImpl : global::Java.Lang.Object {

		/// <summary>
		/// Caches the Java class lookup and the method IDs, keyed by "name.signature" strings, so
		/// each Java method is resolved once for every instance of this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/LogonManagerImpl", typeof (LogonManagerImpl));

		/// <summary>
		/// Filled on first request by the handler method below and reused afterwards.
		/// </summary>
		static Delegate cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; the transfer value
		/// decides whether this wrapper takes over the given reference.
		/// </summary>
		protected LogonManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate GetUpdateAccessToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_UpdateAccessToken_Ljava_lang_String_Ljava_lang_String_));
			return cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for a call coming from Java. The references belong to the Java caller, hence
		/// DoNotTransfer, and a null Java string arrives as a null C# string.
		/// </summary>
		static void n_UpdateAccessToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_accessToken)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.LogonManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			var accessToken = JNIEnv.GetString (native_accessToken, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAccessToken (userId, accessToken);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='LogonManagerImpl']/method[@name='updateAccessToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("updateAccessToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetUpdateAccessToken_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateAccessToken (string? userId, string? accessToken)
		{
			// Each NewString creates a JNI local reference, and a null string gives a null Java
			// reference; the finally block releases both references even if the Java method
			// throws.
			var native_userId = JNIEnv.NewString (userId);
			var native_accessToken = JNIEnv.NewString (accessToken);
			// Doubles as the argument count: the stack buffer holds exactly userId and then
			// accessToken, in the order of the Java signature.
			const int __id = 2;
			try {
				var __args = stackalloc JniArgumentValue [__id];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_accessToken);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateAccessToken.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_accessToken);
			}
		}

	}
}
