/*
 * Wraps the Java class at the path in its Register attribute as a managed peer deriving from
 * AbstractExecuteCustomCommandCommand. Its public constructor sends caller data, two ints and a
 * data array to the Java constructor, in that order. The arrays travel as Java copies that are
 * copied back and freed once construction ends. A protected constructor wraps a Java object that
 * already exists, taking or sharing its reference as transfer says.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/ExecuteCustomSignedCommandCommand", DoNotGenerateAcw=true)]
	public class ExecuteCustomSignedCommandCommand : AbstractExecuteCustomCommandCommand
	{
		/// <summary>
		/// Shared by all instances; it holds the JNI class reference and the looked-up constructor
		/// for this Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/ExecuteCustomSignedCommandCommand", typeof(ExecuteCustomSignedCommandCommand));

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

		protected ExecuteCustomSignedCommandCommand(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "([BII[B)V", "")]
		public unsafe ExecuteCustomSignedCommandCommand(byte[] callerData, int manufacturerId, int customCommandId, byte[] data) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([BII[B)V";

			// Stops here when a Java object is already bound to this peer, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_callerData = JNIEnv.NewArray(callerData);
			IntPtr native_data = JNIEnv.NewArray(data);
			try {
				// stackalloc reserves four argument slots on the stack for this call only. Slots 0
				// to 3 must line up with the constructor signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_callerData);
				__args[1] = new JniArgumentValue(manufacturerId);
				__args[2] = new JniArgumentValue(customCommandId);
				__args[3] = new JniArgumentValue(native_data);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				// The local reference from StartCreateInstance passes to this peer before
				// FinishCreateInstance runs on it.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				if (callerData != null) {
					JNIEnv.CopyArray(native_callerData, callerData);
					JNIEnv.DeleteLocalRef(native_callerData);
				}
				if (data != null) {
					JNIEnv.CopyArray(native_data, data);
					JNIEnv.DeleteLocalRef(native_data);
				}
				// Both managed arrays stay reachable until the JNI calls that read their copies
				// are done.
				GC.KeepAlive(callerData);
				GC.KeepAlive(data);
			}
		}
	}
}
