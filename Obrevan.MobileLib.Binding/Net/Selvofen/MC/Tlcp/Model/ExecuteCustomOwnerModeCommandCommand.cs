/*
 * Wraps the Java class at the path in its Register attribute as a managed peer deriving from
 * AbstractExecuteCustomCommandCommand. The public constructor takes caller data, two ints and a
 * data array. It converts both arrays to Java arrays, passes all four values to the Java
 * constructor, and binds the created object to this instance. Afterwards it copies both Java
 * arrays back into the caller's arrays and frees them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/ExecuteCustomOwnerModeCommandCommand", DoNotGenerateAcw=true)]
	public class ExecuteCustomOwnerModeCommandCommand : AbstractExecuteCustomCommandCommand
	{
		/// <summary>
		/// Resolves the named Java class once; the overrides below expose it so inherited calls use
		/// this class's JNI lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/ExecuteCustomOwnerModeCommandCommand", typeof(ExecuteCustomOwnerModeCommandCommand));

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

		protected ExecuteCustomOwnerModeCommandCommand(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The signature ([BII[B)V reads as byte array, int, int, byte array, returning nothing.
		/// The __args slots must follow that order.
		/// </summary>
		[Register(".ctor", "([BII[B)V", "")]
		public unsafe ExecuteCustomOwnerModeCommandCommand(byte[] callerData, int manufacturerId, int customCommandId, byte[] data) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([BII[B)V";

			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_callerData = JNIEnv.NewArray(callerData);
			IntPtr native_data = JNIEnv.NewArray(data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_callerData);
				// The two ints are passed by value straight into their slots, so unlike the arrays
				// they need no conversion or cleanup.
				__args[1] = new JniArgumentValue(manufacturerId);
				__args[2] = new JniArgumentValue(customCommandId);
				__args[3] = new JniArgumentValue(native_data);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				// Each array is guarded on its own, so one null array does not stop the other from
				// being copied back and released.
				if (callerData != null) {
					JNIEnv.CopyArray(native_callerData, callerData);
					JNIEnv.DeleteLocalRef(native_callerData);
				}
				if (data != null) {
					JNIEnv.CopyArray(native_data, data);
					JNIEnv.DeleteLocalRef(native_data);
				}
				GC.KeepAlive(callerData);
				GC.KeepAlive(data);
			}
		}
	}
}
