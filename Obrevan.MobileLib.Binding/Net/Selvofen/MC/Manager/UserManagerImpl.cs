/*
 * Wraps the Java UserManagerImpl, exposing getUsers as the Users list and updateAccessToken as a
 * method. Managed code can call both, and a managed subclass can override both. Each outbound call
 * resolves its Java method once through the shared peer members, passes arguments as JNI local
 * references and frees them afterwards. Calls from Java enter through the static n_ methods, which
 * find the managed wrapper, call the virtual member and convert any result back to a JNI
 * reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='UserManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/UserManagerImpl", DoNotGenerateAcw = true)]
	public class UserManagerImpl : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/UserManagerImpl", typeof (UserManagerImpl));

		/// <summary>
		/// Two delegate caches, one for each method Java can call back into; each is filled on
		/// first use by its own handler method.
		/// </summary>
		static Delegate cb_getUsers;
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

		protected UserManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The Register attribute on the Users getter names this method, tying a managed override
		/// to Java's getUsers.
		/// </summary>
		static Delegate GetGetUsersHandler ()
		{
			if (cb_getUsers == null)
				cb_getUsers = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUsers));
			return cb_getUsers;
		}

		static IntPtr n_GetUsers (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.UserManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed Users value into a local reference to a Java list, which is
			// returned to the Java caller; a null list gives a null reference.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.Users);
		}

		public virtual unsafe global::System.Collections.Generic.IList<string>? Users {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='UserManagerImpl']/method[@name='getUsers' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUsers", "()Ljava/util/List;", "GetGetUsersHandler")]
			get {
				// Takes no arguments, so null is passed; the result carries a local reference to
				// the Java list, or zero for a Java null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getUsers.()Ljava/util/List;", this, null);
				// Wraps the result as a JavaList of strings that takes over the local reference; a
				// null Java result gives null.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetUpdateAccessToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_UpdateAccessToken_Ljava_lang_String_Ljava_lang_String_));
			return cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The string references belong to the Java caller, so they are read with DoNotTransfer and
		/// not released here.
		/// </summary>
		static void n_UpdateAccessToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_accessToken)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.UserManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			var accessToken = JNIEnv.GetString (native_accessToken, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAccessToken (userId, accessToken);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='UserManagerImpl']/method[@name='updateAccessToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("updateAccessToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetUpdateAccessToken_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateAccessToken (string? userId, string? accessToken)
		{
			// Both strings become local references, released in the finally block even if the Java
			// method throws; null gives a null Java reference.
			var native_userId = JNIEnv.NewString (userId);
			var native_accessToken = JNIEnv.NewString (accessToken);
			// Used as the buffer length: two slots, userId first and accessToken second, matching
			// the Java signature.
			const int __id = 2;
			try {
				var __args = stackalloc JniArgumentValue [__id];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_accessToken);
				// Dispatches virtually for a plain UserManagerImpl and non-virtually for a managed
				// subclass, so a subclass override calling base reaches Java rather than itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateAccessToken.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_accessToken);
			}
		}
	}
}
