/*
 * Wraps a Java command class and a nested response type so .NET code can build them from byte
 * arrays and read them back. Both constructors turn each managed byte array into a Java array,
 * create the Java object and bind it to the managed wrapper. They then copy the array contents
 * back and release the temporary references. ResponseData's two getters read Java byte arrays into
 * managed arrays. The static n_ callbacks let Java reach managed overrides of those getters
 * through the handler names in the Register attributes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='RebindCommand']"
	[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/RebindCommand", DoNotGenerateAcw=true)]
	public class RebindCommand : global::Net.Selvofen.MC.Tlcp.Model.Command {
		/// <summary>
		/// Returns the JNI class handle resolved for the Java command class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return typeof (RebindCommand); }
		}

		/// <summary>
		/// Holds the shared constructor and method lookups for the Java command class, used by
		/// every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/RebindCommand", typeof (RebindCommand));
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper owns that
		/// reference.
		/// </summary>
		protected RebindCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='RebindCommand']/constructor[@name='RebindCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe RebindCommand (byte[] callerData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops here when a Java instance is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Turns callerData into a Java byte[] that is passed as the single constructor
			// argument.
			IntPtr native_callerData = JNIEnv.NewArray (callerData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_callerData);
				// Creates the object for the runtime type, then binds the handle, then finishes
				// construction, the same order used for PublicState.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies any bytes the Java constructor changed back into callerData, then
				// releases the temporary array.
				if (callerData != null) {
					JNIEnv.CopyArray (native_callerData, callerData);
					JNIEnv.DeleteLocalRef (native_callerData);
				}
				// Keeps callerData reachable until construction ends, so its array contents stay
				// usable during the call.
				GC.KeepAlive (callerData);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='RebindCommand.ResponseData']"
		[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/RebindCommand$ResponseData", DoNotGenerateAcw=true)]
		public class ResponseData : global::Java.Lang.Object {
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return typeof (ResponseData); }
			}

			/// <summary>
			/// The nested class is looked up under the JNI name that uses a dollar sign between
			/// outer and inner class. It has its own lookup table, separate from the outer
			/// command's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/RebindCommand$ResponseData", typeof (ResponseData));
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected ResponseData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Caches the delegate for getBindingNonce so it is built only once.
			/// </summary>
			static Delegate cb_getBindingNonce;
#pragma warning disable 0169
			static Delegate GetGetBindingNonceHandler ()
			{
				if (cb_getBindingNonce == null)
					cb_getBindingNonce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBindingNonce);
				return cb_getBindingNonce;
			}

			/// <summary>
			/// Called from Java for a managed-backed ResponseData. It reads GetBindingNonce from
			/// the managed peer without taking the incoming reference, and returns the bytes as a
			/// new Java array.
			/// </summary>
			static IntPtr n_GetBindingNonce (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewArray (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.RebindCommand.ResponseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetBindingNonce ());
			}

			static Delegate cb_getTargetId;
#pragma warning disable 0169
			static Delegate GetGetTargetIdHandler ()
			{
				if (cb_getTargetId == null)
					cb_getTargetId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTargetId);
				return cb_getTargetId;
			}

			/// <summary>
			/// Does the same for GetTargetId, returning a new Java byte array.
			/// </summary>
			static IntPtr n_GetTargetId (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewArray (Java.Lang.Object.GetObject<Net.Selvofen.MC.Tlcp.Model.RebindCommand.ResponseData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTargetId ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='RebindCommand.ResponseData']/method[@name='getBindingNonce' and count(parameter)=0]"
			[Register ("getBindingNonce", "()[B", "GetGetBindingNonceHandler")]
			public virtual unsafe byte[] GetBindingNonce ()
			{
				// Reads the Java byte[] into a managed byte array. TransferLocalRef releases the
				// returned reference afterwards.
				const string __id = "getBindingNonce.()[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='RebindCommand.ResponseData']/method[@name='getTargetId' and count(parameter)=0]"
			[Register ("getTargetId", "()[B", "GetGetTargetIdHandler")]
			public virtual unsafe byte[] GetTargetId ()
			{
				const string __id = "getTargetId.()[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.tlcp.model']/class[@name='RebindCommand.ResponseData']/constructor[@name='RebindCommand.ResponseData' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
			[Register (".ctor", "([B[B)V", "")]
			public unsafe ResponseData (byte[] targetId, byte[] bindingNonce) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java instance is already attached to this peer.
				if (Handle != IntPtr.Zero)
					return;

				// Both byte arrays become Java arrays in signature order, target id first and then
				// binding nonce.
				IntPtr native_targetId = JNIEnv.NewArray (targetId);
				IntPtr native_bindingNonce = JNIEnv.NewArray (bindingNonce);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_targetId);
					__args [1] = new JniArgumentValue (native_bindingNonce);
					var __r = _members.InstanceMethods.StartCreateInstance ("([B[B)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
				} finally {
					// Each array is copied back and released only when the caller passed a
					// non-null array, and each is handled on its own, so one null argument does
					// not affect the other.
					if (targetId != null) {
						JNIEnv.CopyArray (native_targetId, targetId);
						JNIEnv.DeleteLocalRef (native_targetId);
					}
					if (bindingNonce != null) {
						JNIEnv.CopyArray (native_bindingNonce, bindingNonce);
						JNIEnv.DeleteLocalRef (native_bindingNonce);
					}
					// Keeps both managed arrays reachable until the Java constructor has returned.
					GC.KeepAlive (targetId);
					GC.KeepAlive (bindingNonce);
				}
			}

		}
	}
}
