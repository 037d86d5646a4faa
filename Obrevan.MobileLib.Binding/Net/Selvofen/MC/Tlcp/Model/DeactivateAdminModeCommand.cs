/*
 * Wraps the Java class at the path in its Register attribute as a managed peer deriving from
 * Command. Its only public constructor sends one byte array to the Java constructor. The array is
 * copied into a new Java array, and the Java object is created and bound to this peer. Afterwards
 * the Java array's contents are copied back into the caller's array before its local reference is
 * freed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/DeactivateAdminModeCommand", DoNotGenerateAcw=true)]
	public class DeactivateAdminModeCommand : Command
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/DeactivateAdminModeCommand", typeof(DeactivateAdminModeCommand));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DeactivateAdminModeCommand(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "([B)V", "")]
		public unsafe DeactivateAdminModeCommand(byte[] callerData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([B)V";

			// If a Java object is already bound, as when the Java side constructed this peer
			// first, returning here stops a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_callerData = JNIEnv.NewArray(callerData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_callerData);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				// SetHandle must run between the two create calls, because FinishCreateInstance
				// works on this peer and needs its handle already set. TransferLocalRef lets the
				// peer own, and later release, the local reference that StartCreateInstance
				// returned.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				if (callerData != null) {
					JNIEnv.CopyArray(native_callerData, callerData);
					JNIEnv.DeleteLocalRef(native_callerData);
				}
				// Keeps the caller's array reachable until the JNI work that used its contents has
				// finished.
				GC.KeepAlive(callerData);
			}
		}
	}
}
