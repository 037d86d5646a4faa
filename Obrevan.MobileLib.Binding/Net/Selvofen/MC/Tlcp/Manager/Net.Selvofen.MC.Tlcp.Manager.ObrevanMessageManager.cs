/*
 * ObrevanMessageManager wraps a Java object of class
 * net/selvofen/mc/tlcp/manager/ObrevanMessageManager and forwards its constructor and two methods
 * over JNI. A managed caller's call to ProcessHelloMessage or ProcessResponseMessage copies the
 * byte array into a new Java array and invokes the Java virtual method. It then copies the array
 * back and wraps the returned reference as a Session or as an IList of Entity. The static n_
 * methods and their cached delegates run the other way, letting Java reach a managed subclass
 * override through the handler names given in the Register attributes. All members share the
 * static _members table, which looks up Java methods by the __id signature strings.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Manager {
	[Register ("net/selvofen/mc/tlcp/manager/ObrevanMessageManager", DoNotGenerateAcw=true)]
	public class ObrevanMessageManager : global::Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to the Java class by its JNI name and caches method lookups
		/// keyed by the __id strings, so any class name or signature here must match the Java side
		/// exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/manager/ObrevanMessageManager", typeof (ObrevanMessageManager));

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
		/// Used when the runtime wraps a Java reference that already exists; transfer says whether
		/// this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected ObrevanMessageManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lnet/selvofen/mc/tlcp/CertificateStore;I)V", "")]
		public unsafe ObrevanMessageManager (global::Net.Selvofen.MC.Tlcp.ICertificateStore certificateStore, int targetFwVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lnet/selvofen/mc/tlcp/CertificateStore;I)V";

			// A nonzero Handle means the Java object already exists, as when Java side
			// construction activates a managed subclass, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null store is passed as a Java null; a non-null ICertificateStore that does
				// not derive from Java.Lang.Object throws InvalidCastException at this cast.
				__args [0] = new JniArgumentValue ((certificateStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificateStore).Handle);
				__args [1] = new JniArgumentValue (targetFwVersion);
				// Passing the runtime type rather than ObrevanMessageManager lets a managed
				// subclass have its own Java peer class constructed.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle must be set before FinishCreateInstance, which runs the Java
				// constructor against this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the store from being collected while Java may still be using its handle
				// during construction.
				global::System.GC.KeepAlive (certificateStore);
			}
		}

		static Delegate cb_processHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayB;
		/// <summary>
		/// Creates the Java-to-managed delegate on first request and reuses it afterwards; it is
		/// found by the name in the third argument of the Register attribute on
		/// ProcessHelloMessage.
		/// </summary>
		static Delegate GetProcessHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayBHandler ()
		{
			if (cb_processHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayB == null)
				cb_processHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ProcessHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayB);
			return cb_processHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayB;
		}

		/// <summary>
		/// Java calling into a managed override: both references are only borrowed (DoNotTransfer),
		/// the virtual ProcessHelloMessage is called, and the Session is returned as a local
		/// reference for Java to own.
		/// </summary>
		static IntPtr n_ProcessHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_serverTime, IntPtr native_helloMessage)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.ObrevanMessageManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.ObrevanMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Selvofen.MC.Model.ServerClockTime serverTime = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ServerClockTime> (native_serverTime, JniHandleOwnership.DoNotTransfer);
			byte[] helloMessage = (byte[]) JNIEnv.GetArray (native_helloMessage, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ProcessHelloMessage (serverTime, helloMessage));
			// Writes any byte changes the managed override made back into the caller's Java array.
			if (helloMessage != null)
				JNIEnv.CopyArray (helloMessage, native_helloMessage);
			return __ret;
		}

		[Register ("processHelloMessage", "(Lnet/selvofen/mc/model/ServerClockTime;[B)Lnet/selvofen/mc/tlcp/manager/Session;", "GetProcessHelloMessage_Lnet_selvofen_mc_model_ServerClockTime_arrayBHandler")]
		public virtual unsafe global::Net.Selvofen.MC.Tlcp.Manager.Session ProcessHelloMessage (global::Net.Selvofen.MC.Model.ServerClockTime serverTime, byte[] helloMessage)
		{
			const string __id = "processHelloMessage.(Lnet/selvofen/mc/model/ServerClockTime;[B)Lnet/selvofen/mc/tlcp/manager/Session;";
			IntPtr native_helloMessage = JNIEnv.NewArray (helloMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((serverTime == null) ? IntPtr.Zero : serverTime.Handle);
				__args [1] = new JniArgumentValue (native_helloMessage);
				// Virtual dispatch, so a Java subclass override of processHelloMessage runs rather
				// than the base method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference; a null Java result comes back
				// as null.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.Session> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null input produced a Java array to copy back from and release;
				// copying back lets the caller see any bytes the Java method changed in place.
				if (helloMessage != null) {
					JNIEnv.CopyArray (native_helloMessage, helloMessage);
					JNIEnv.DeleteLocalRef (native_helloMessage);
				}
				global::System.GC.KeepAlive (serverTime);
				global::System.GC.KeepAlive (helloMessage);
			}
		}

		static Delegate cb_processResponseMessage_arrayB;
		static Delegate GetProcessResponseMessage_arrayBHandler ()
		{
			if (cb_processResponseMessage_arrayB == null)
				cb_processResponseMessage_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessResponseMessage_arrayB);
			return cb_processResponseMessage_arrayB;
		}

		static IntPtr n_ProcessResponseMessage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_responseMessage)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.ObrevanMessageManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.ObrevanMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] responseMessage = (byte[]) JNIEnv.GetArray (native_responseMessage, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Turns the managed list result into a Java List local reference for the Java caller.
			var __ret = global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.Entity>.ToLocalJniHandle (__this.ProcessResponseMessage (responseMessage));
			if (responseMessage != null)
				JNIEnv.CopyArray (responseMessage, native_responseMessage);
			return __ret;
		}

		[Register ("processResponseMessage", "([B)Ljava/util/List;", "GetProcessResponseMessage_arrayBHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Tlcp.Model.Entity> ProcessResponseMessage (byte[] responseMessage)
		{
			const string __id = "processResponseMessage.([B)Ljava/util/List;";
			IntPtr native_responseMessage = JNIEnv.NewArray (responseMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_responseMessage);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Builds the managed IList from the returned Java List reference and takes over
				// that local reference.
				return global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Tlcp.Model.Entity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (responseMessage != null) {
					// Same copy back and release as in ProcessHelloMessage, done in finally so the
					// local reference is freed even when the Java call throws.
					JNIEnv.CopyArray (native_responseMessage, responseMessage);
					JNIEnv.DeleteLocalRef (native_responseMessage);
				}
				global::System.GC.KeepAlive (responseMessage);
			}
		}
	}
}
