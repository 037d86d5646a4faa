/*
 * Lets managed code call a Java object's removeAuthToken and updateAccessToken, and lets Java
 * calls of those methods reach managed overrides. Managed calls turn each string into a JNI local
 * reference, call through the static _members table and delete the reference in a finally block.
 * Java calls enter through the static n_ methods. The Get...Handler methods build those delegates
 * once and cache them. Each n_ method rebuilds the managed wrapper and strings, then invokes the
 * virtual managed method.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	/// <java-name>
	/// net/selvofen/mc/manager/AuthenticationManagerImpl
	/// </java-name>
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/AuthenticationManagerImpl", DoNotGenerateAcw=true)]
	public class AuthenticationManagerImpl : global::Java.Lang.Object {


		static Delegate cb_removeAuthToken_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on RemoveAuthToken names this as its handler; the runtime asks it
		/// for the delegate when Java must send removeAuthToken to a managed subclass override.
		/// </summary>
		static Delegate GetRemoveAuthToken_Ljava_lang_String_Handler ()
		{
			if (cb_removeAuthToken_Ljava_lang_String_ == null)
				cb_removeAuthToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveAuthToken_Ljava_lang_String_);
			return cb_removeAuthToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls: DoNotTransfer leaves the incoming this and string references
		/// owned by the Java caller, so nothing is deleted here.
		/// </summary>
		static bool n_RemoveAuthToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			global::Net.Selvofen.MC.Manager.AuthenticationManagerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.AuthenticationManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveAuthToken (p0);
			return __ret;
		}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='AuthenticationManagerImpl']/method[@name='removeAuthToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("removeAuthToken", "(Ljava/lang/String;)Z", "GetRemoveAuthToken_Ljava_lang_String_Handler")]
			public virtual unsafe bool RemoveAuthToken (string userId)
			{
				// Key for _members: the Java method name plus its JNI signature, one String
				// argument and a boolean (Z) result, which must match the Java method exactly.
				const string __id = "removeAuthToken.(Ljava/lang/String;)Z";
				// This method owns the new local reference and frees it in finally even if the
				// Java call throws, so repeated calls do not pile up local references.
				IntPtr native_userId = JNIEnv.NewString (userId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_userId);
					// For an instance of exactly this type the call dispatches virtually in Java;
					// from a managed subclass it calls the Java implementation non-virtually, so
					// an override calling base does not loop back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_userId);
				}
			}

		static Delegate cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateAccessToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateAccessToken_Ljava_lang_String_Ljava_lang_String_);
			return cb_updateAccessToken_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls of updateAccessToken: both strings are read without taking
		/// ownership, and there is no result to marshal back.
		/// </summary>
		static void n_UpdateAccessToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_accessToken)
		{
			global::Net.Selvofen.MC.Manager.AuthenticationManagerImpl __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.AuthenticationManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_accessToken, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAccessToken (p0, p1);
		}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='AuthenticationManagerImpl']/method[@name='updateAccessToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("updateAccessToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetUpdateAccessToken_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void UpdateAccessToken (string userId, string accessToken)
			{
				const string __id = "updateAccessToken.(Ljava/lang/String;Ljava/lang/String;)V";
				IntPtr native_userId = JNIEnv.NewString (userId);
				IntPtr native_accessToken = JNIEnv.NewString (accessToken);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_userId);
					__args [1] = new JniArgumentValue (native_accessToken);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_userId);
					JNIEnv.DeleteLocalRef (native_accessToken);
				}
			}

		/// <summary>
		/// Shared by every member of the class: holds the Java class reference and caches the
		/// method IDs looked up by the __id keys above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/AuthenticationManagerImpl", typeof (AuthenticationManagerImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, tells the base Java.Lang.Object which Java class and managed type
		/// this binding stands for, which the InvokeVirtual calls use to choose virtual or
		/// non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over javaReference.
		/// </summary>
		protected AuthenticationManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
