/*
 * RecordContainer wraps a Java object that holds one Entity payload. The constructor hands the
 * Entity to the Java constructor, and Payload reads it back through getPayload. There is no
 * setter, so the payload is fixed once the object exists on the Java side. n_GetPayload lets Java
 * reach a managed override of Payload.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Manager {
	[Register ("net/selvofen/mc/tlcp/manager/RecordContainer", DoNotGenerateAcw=true)]
	public class RecordContainer : global::Java.Lang.Object {
		/// <summary>
		/// Binds this type to its Java class by JNI name; the __id strings below are looked up
		/// against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/manager/RecordContainer", typeof (RecordContainer));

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

		protected RecordContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lnet/selvofen/mc/tlcp/model/Entity;)V", "")]
		public unsafe RecordContainer (global::Net.Selvofen.MC.Tlcp.Model.Entity payload) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lnet/selvofen/mc/tlcp/model/Entity;)V";

			// Skips Java construction when a Java object already backs this instance, as when Java
			// creates a managed subclass.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null payload reaches Java as a null reference; the Java constructor decides
				// whether that is accepted.
				__args [0] = new JniArgumentValue ((payload == null) ? IntPtr.Zero : payload.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the payload wrapper and its handle alive until the Java constructor has
				// returned.
				global::System.GC.KeepAlive (payload);
			}
		}

		static Delegate cb_getPayload;
		/// <summary>
		/// Caches the delegate that Java binds to when a managed subclass overrides Payload.
		/// </summary>
		static Delegate GetGetPayloadHandler ()
		{
			if (cb_getPayload == null)
				cb_getPayload = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayload);
			return cb_getPayload;
		}

		/// <summary>
		/// Borrows the Java this reference, reads the possibly overridden Payload and hands it back
		/// as a local reference.
		/// </summary>
		static IntPtr n_GetPayload (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Tlcp.Manager.RecordContainer __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Manager.RecordContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Payload);
		}

		public virtual unsafe global::Net.Selvofen.MC.Tlcp.Model.Entity Payload {
			[Register ("getPayload", "()Lnet/selvofen/mc/tlcp/model/Entity;", "GetGetPayloadHandler")]
			get {
				const string __id = "getPayload.()Lnet/selvofen/mc/tlcp/model/Entity;";
				try {
					// No arguments, so null is passed; every read is a fresh Java call, and a null
					// result becomes null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Tlcp.Model.Entity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
