/*
 * Wraps a Java token exchanger whose one bound operation, AddAuthData, passes an identifier string
 * and an AuthData object to Java. The only constructor takes an existing handle, so instances come
 * from wrapping Java references. The handler getter and the n_ entry point let Java calls of
 * addAuthData reach an override in a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Auth {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthenticationTokenExchanger']"
	[global::Android.Runtime.Register ("net/selvofen/mc/auth/AuthenticationTokenExchanger", DoNotGenerateAcw=true)]
	public class AuthenticationTokenExchanger : global::Java.Lang.Object {
		/// <summary>
		/// Member table for this JNI class; AddAuthData finds its Java method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/auth/AuthenticationTokenExchanger", typeof (AuthenticationTokenExchanger));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected AuthenticationTokenExchanger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_addAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_;
		[Register ("addAuthData", "(Ljava/lang/String;Lnet/selvofen/mc/model/auth/AuthData;)V", "GetAddAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_Handler")]
		public virtual unsafe void AddAuthData (string? id, global::Net.Selvofen.MC.Model.Auth.AuthData? authData)
		{
			// The identifier becomes a new Java string local reference, which this method owns and
			// must delete.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				// Two JNI argument slots on the stack, in the order of the Java signature: the
				// string first, then the AuthData.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				// A null authData is passed as a zero handle.
				__args [1] = new JniArgumentValue ((authData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) authData).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addAuthData.(Ljava/lang/String;Lnet/selvofen/mc/model/auth/AuthData;)V", this, __args);
			} finally {
				// This runs even when the Java call throws, so the string reference is freed on
				// every path.
				JNIEnv.DeleteLocalRef (native_id);
				// Keeps authData reachable until the call returns, so its Java object is not
				// released while Java may still use the handle.
				GC.KeepAlive (authData);
			}
		}

		static Delegate GetAddAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_Handler ()
		{
			if (cb_addAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_ == null)
				cb_addAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_);
			return cb_addAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_;
		}

		/// <summary>
		/// Entry point for Java calls. It wraps this, the string and the AuthData without taking
		/// their references, then calls the virtual AddAuthData so an override runs.
		/// </summary>
		static void n_AddAuthData_Ljava_lang_String_Lnet_selvofen_mc_model_auth_AuthData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_authData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Auth.AuthenticationTokenExchanger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			var authData = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.Auth.AuthData> (native_authData, JniHandleOwnership.DoNotTransfer);
			__this.AddAuthData (id, authData);
		}
	}
}
