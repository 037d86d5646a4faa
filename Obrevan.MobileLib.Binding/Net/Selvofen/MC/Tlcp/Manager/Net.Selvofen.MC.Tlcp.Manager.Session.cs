/*
 * Session wraps a Java session object holding five values: an initiated time, a public state, a
 * nonce and two flags, bidirectional and more completed push records. The constructor passes all
 * five to Java in one call. Each value then has a managed property whose getter and setter forward
 * to the Java getX or isX and setX methods, so the values live on the Java object and the wrapper
 * holds only its handle. ObrevanMessageManager.ProcessHelloMessage returns objects of this type.
 * For every accessor a cached delegate and an n_ method let Java call a managed subclass override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Manager {
	[Register ("net/selvofen/mc/tlcp/manager/Session", DoNotGenerateAcw=true)]
	public class Session : global::Java.Lang.Object {
		/// <summary>
		/// Static binding to the Java class by JNI name, shared by all instances; each __id below
		/// must match a Java method on that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/manager/Session", typeof (Session));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding whether this wrapper takes
		/// ownership of it.
		/// </summary>
		protected Session (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lnet/selvofen/mc/model/ServerClockTime;Lnet/selvofen/mc/tlcp/model/PublicState;ZLnet/selvofen/mc/tlcp/model/Nonce;Z)V", "")]
		public unsafe Session (global::Net.Selvofen.MC.Model.ServerClockTime initiatedTime, global::Net.Selvofen.MC.Tlcp.Model.PublicState publicState, bool isBiDirectional, global::Net.Selvofen.MC.Tlcp.Model.Nonce sessionNonce, bool hasMoreCompletedPushRecords) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lnet/selvofen/mc/model/ServerClockTime;Lnet/selvofen/mc/tlcp/model/PublicState;ZLnet/selvofen/mc/tlcp/model/Nonce;Z)V";

			// A nonzero Handle means Java already created the object, so construction is not
			// repeated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The five arguments must follow the order of the signature string: object,
				// object, boolean, object, boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Null objects are passed as Java nulls; whether the Java constructor accepts them
				// is decided there.
				__args [0] = new JniArgumentValue ((initiatedTime == null) ? IntPtr.Zero : initiatedTime.Handle);
				__args [1] = new JniArgumentValue ((publicState == null) ? IntPtr.Zero : publicState.Handle);
				// Booleans go by value as JNI Z arguments and need no handle.
				__args [2] = new JniArgumentValue (isBiDirectional);
				__args [3] = new JniArgumentValue ((sessionNonce == null) ? IntPtr.Zero : sessionNonce.Handle);
				__args [4] = new JniArgumentValue (hasMoreCompletedPushRecords);
				// Uses the runtime type so a managed subclass gets its own Java peer class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the three reference arguments need KeepAlive; the bools are plain values
				// with no handle to outlive.
				global::System.GC.KeepAlive (initiatedTime);
				global::System.GC.KeepAlive (publicState);
				global::System.GC.KeepAlive (sessionNonce);
			}
		}

		static Delegate cb_isBiDirectional;
		/// <summary>
		/// Built once and cached; Java reaches it through the handler name in the Register
		/// attribute on the BiDirectional getter.
		/// </summary>
		static Delegate GetIsBiDirectionalHandler ()
		{
			if (cb_isBiDirectional == null)
				cb_isBiDirectional = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBiDirectional);
			return cb_isBiDirectional;
		}

		/// <summary>
		/// Java calling the managed getter: the this reference is borrowed, not owned, and the
		/// possibly overridden property value is returned.
		/// </summary>
		static bool n_IsBiDirectional (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BiDirectional;
		}

		static Delegate cb_setBiDirectional_Z;
		static Delegate GetSetBiDirectional_ZHandler ()
		{
			if (cb_setBiDirectional_Z == null)
				cb_setBiDirectional_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBiDirectional_Z);
			return cb_setBiDirectional_Z;
		}

		/// <summary>
		/// Java calling the managed setter, which may be an override in a subclass.
		/// </summary>
		static void n_SetBiDirectional_Z (IntPtr jnienv, IntPtr native__this, bool isBiDirectional)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BiDirectional = isBiDirectional;
		}

		/// <summary>
		/// Read and write both go to the Java object on every access; nothing is stored on the
		/// managed side.
		/// </summary>
		public virtual unsafe bool BiDirectional {
			[Register ("isBiDirectional", "()Z", "GetIsBiDirectionalHandler")]
			get {
				const string __id = "isBiDirectional.()Z";
				try {
					// No arguments, so null; virtual dispatch lets a Java subclass override
					// isBiDirectional.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setBiDirectional", "(Z)V", "GetSetBiDirectional_ZHandler")]
			set {
				const string __id = "setBiDirectional.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The new flag is the single Z argument of setBiDirectional.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_isHasMoreCompletedPushRecords;
		/// <summary>
		/// Cached delegate for Java calls to the HasMoreCompletedPushRecords getter; the Java
		/// getter name keeps the is prefix before Has.
		/// </summary>
		static Delegate GetIsHasMoreCompletedPushRecordsHandler ()
		{
			if (cb_isHasMoreCompletedPushRecords == null)
				cb_isHasMoreCompletedPushRecords = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHasMoreCompletedPushRecords);
			return cb_isHasMoreCompletedPushRecords;
		}

		/// <summary>
		/// Borrows the Java this reference and returns the managed property value, which may come
		/// from an override.
		/// </summary>
		static bool n_IsHasMoreCompletedPushRecords (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasMoreCompletedPushRecords;
		}

		static Delegate cb_setHasMoreCompletedPushRecords_Z;
		static Delegate GetSetHasMoreCompletedPushRecords_ZHandler ()
		{
			if (cb_setHasMoreCompletedPushRecords_Z == null)
				cb_setHasMoreCompletedPushRecords_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHasMoreCompletedPushRecords_Z);
			return cb_setHasMoreCompletedPushRecords_Z;
		}

		/// <summary>
		/// Forwards a Java setHasMoreCompletedPushRecords call to the managed setter.
		/// </summary>
		static void n_SetHasMoreCompletedPushRecords_Z (IntPtr jnienv, IntPtr native__this, bool hasMoreCompletedPushRecords)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HasMoreCompletedPushRecords = hasMoreCompletedPushRecords;
		}

		/// <summary>
		/// Same pass-through pattern as BiDirectional, mapped to isHasMoreCompletedPushRecords and
		/// setHasMoreCompletedPushRecords.
		/// </summary>
		public virtual unsafe bool HasMoreCompletedPushRecords {
			[Register ("isHasMoreCompletedPushRecords", "()Z", "GetIsHasMoreCompletedPushRecordsHandler")]
			get {
				const string __id = "isHasMoreCompletedPushRecords.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setHasMoreCompletedPushRecords", "(Z)V", "GetSetHasMoreCompletedPushRecords_ZHandler")]
			set {
				const string __id = "setHasMoreCompletedPushRecords.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getInitiatedTime;
		/// <summary>
		/// Cached delegate for Java calls to the managed InitiatedTime getter.
		/// </summary>
		static Delegate GetGetInitiatedTimeHandler ()
		{
			if (cb_getInitiatedTime == null)
				cb_getInitiatedTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInitiatedTime);
			return cb_getInitiatedTime;
		}

		/// <summary>
		/// Returns the managed value as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetInitiatedTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InitiatedTime);
		}

		static Delegate cb_setInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_;
		static Delegate GetSetInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_Handler ()
		{
			if (cb_setInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_ == null)
				cb_setInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_);
			return cb_setInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_;
		}

		/// <summary>
		/// Both the Java this and the incoming ServerClockTime are borrowed, so this wrapper does
		/// not release them.
		/// </summary>
		static void n_SetInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_ (IntPtr jnienv, IntPtr native__this, IntPtr native_initiatedTime)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Selvofen.MC.Model.ServerClockTime initiatedTime = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ServerClockTime> (native_initiatedTime, JniHandleOwnership.DoNotTransfer);
			__this.InitiatedTime = initiatedTime;
		}

		/// <summary>
		/// A ServerClockTime reference property: reads take over the returned local reference,
		/// writes pass the value's handle.
		/// </summary>
		public virtual unsafe global::Net.Selvofen.MC.Model.ServerClockTime InitiatedTime {
			[Register ("getInitiatedTime", "()Lnet/selvofen/mc/model/ServerClockTime;", "GetGetInitiatedTimeHandler")]
			get {
				const string __id = "getInitiatedTime.()Lnet/selvofen/mc/model/ServerClockTime;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// A null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ServerClockTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setInitiatedTime", "(Lnet/selvofen/mc/model/ServerClockTime;)V", "GetSetInitiatedTime_Lnet_selvofen_mc_model_ServerClockTime_Handler")]
			set {
				const string __id = "setInitiatedTime.(Lnet/selvofen/mc/model/ServerClockTime;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Setting null passes a Java null, which clears or rejects the value as the
					// Java setter decides.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the assigned wrapper alive until setInitiatedTime has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getPublicState;
		/// <summary>
		/// Cached delegate for Java calls to the managed PublicState getter.
		/// </summary>
		static Delegate GetGetPublicStateHandler ()
		{
			if (cb_getPublicState == null)
				cb_getPublicState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicState);
			return cb_getPublicState;
		}

		/// <summary>
		/// Hands the managed PublicState back to Java as a local reference.
		/// </summary>
		static IntPtr n_GetPublicState (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PublicState);
		}

		static Delegate cb_setPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_;
		static Delegate GetSetPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_Handler ()
		{
			if (cb_setPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_ == null)
				cb_setPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_);
			return cb_setPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_;
		}

		/// <summary>
		/// Borrows both references and forwards the new PublicState to the managed setter.
		/// </summary>
		static void n_SetPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicState)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Selvofen.MC.Tlcp.Model.PublicState publicState = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.PublicState> (native_publicState, JniHandleOwnership.DoNotTransfer);
			__this.PublicState = publicState;
		}

		/// <summary>
		/// Same reference-property pattern as InitiatedTime, bound to getPublicState and
		/// setPublicState.
		/// </summary>
		public virtual unsafe global::Net.Selvofen.MC.Tlcp.Model.PublicState PublicState {
			[Register ("getPublicState", "()Lnet/selvofen/mc/tlcp/model/PublicState;", "GetGetPublicStateHandler")]
			get {
				const string __id = "getPublicState.()Lnet/selvofen/mc/tlcp/model/PublicState;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference; null stays null.
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.PublicState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPublicState", "(Lnet/selvofen/mc/tlcp/model/PublicState;)V", "GetSetPublicState_Lnet_selvofen_mc_tlcp_model_PublicState_Handler")]
			set {
				const string __id = "setPublicState.(Lnet/selvofen/mc/tlcp/model/PublicState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a Java null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getSessionNonce;
		/// <summary>
		/// Cached delegate for Java calls to the managed SessionNonce getter.
		/// </summary>
		static Delegate GetGetSessionNonceHandler ()
		{
			if (cb_getSessionNonce == null)
				cb_getSessionNonce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionNonce);
			return cb_getSessionNonce;
		}

		/// <summary>
		/// Returns the managed nonce to Java as a local reference.
		/// </summary>
		static IntPtr n_GetSessionNonce (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SessionNonce);
		}

		static Delegate cb_setSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_;
		static Delegate GetSetSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_Handler ()
		{
			if (cb_setSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_ == null)
				cb_setSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_);
			return cb_setSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_;
		}

		/// <summary>
		/// Borrows both references and forwards the new Nonce to the managed setter.
		/// </summary>
		static void n_SetSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sessionNonce)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.Session __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Selvofen.MC.Tlcp.Model.Nonce sessionNonce = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.Nonce> (native_sessionNonce, JniHandleOwnership.DoNotTransfer);
			__this.SessionNonce = sessionNonce;
		}

		/// <summary>
		/// Same reference-property pattern, bound to getSessionNonce and setSessionNonce.
		/// </summary>
		public virtual unsafe global::Net.Selvofen.MC.Tlcp.Model.Nonce SessionNonce {
			[Register ("getSessionNonce", "()Lnet/selvofen/mc/tlcp/model/Nonce;", "GetGetSessionNonceHandler")]
			get {
				const string __id = "getSessionNonce.()Lnet/selvofen/mc/tlcp/model/Nonce;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference; a null nonce comes back as
					// null.
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.Nonce> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSessionNonce", "(Lnet/selvofen/mc/tlcp/model/Nonce;)V", "GetSetSessionNonce_Lnet_selvofen_mc_tlcp_model_Nonce_Handler")]
			set {
				const string __id = "setSessionNonce.(Lnet/selvofen/mc/tlcp/model/Nonce;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a Java null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Nonce wrapper alive until setSessionNonce has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
