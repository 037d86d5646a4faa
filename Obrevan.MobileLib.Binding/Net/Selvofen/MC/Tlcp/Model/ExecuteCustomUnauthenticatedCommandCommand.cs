/*
 * Wraps the Java class at the path in its Register attribute as a managed peer deriving from
 * AbstractExecuteCustomCommandCommand. Its public constructor takes caller data, two ints and a
 * data array and builds the Java object from them. Managed arrays are copied into Java arrays for
 * the call. When construction finishes, each non-null array gets the Java contents copied back and
 * its local reference deleted. Class and constructor lookups come from one static member table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/ExecuteCustomUnauthenticatedCommandCommand", DoNotGenerateAcw=true)]
	public class ExecuteCustomUnauthenticatedCommandCommand : AbstractExecuteCustomCommandCommand
	{
		/// <summary>
		/// Built once per class and reused; the JniPeerMembers, ThresholdClass and ThresholdType
		/// overrides all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/ExecuteCustomUnauthenticatedCommandCommand", typeof(ExecuteCustomUnauthenticatedCommandCommand));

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

		/// <summary>
		/// Called when the runtime wraps an existing Java object of this type; no Java constructor
		/// runs.
		/// </summary>
		protected ExecuteCustomUnauthenticatedCommandCommand(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "([BII[B)V", "")]
		public unsafe ExecuteCustomUnauthenticatedCommandCommand(byte[] callerData, int manufacturerId, int customCommandId, byte[] data) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([BII[B)V";

			if (Handle != IntPtr.Zero)
				return;

			// Both arrays are converted before the try block so the finally block has their
			// references to copy back and delete.
			IntPtr native_callerData = JNIEnv.NewArray(callerData);
			IntPtr native_data = JNIEnv.NewArray(data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_callerData);
				__args[1] = new JniArgumentValue(manufacturerId);
				__args[2] = new JniArgumentValue(customCommandId);
				__args[3] = new JniArgumentValue(native_data);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance gets the same argument slots as StartCreateInstance and
				// needs this peer's handle, which SetHandle has just set.
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				if (callerData != null) {
					JNIEnv.CopyArray(native_callerData, callerData);
					JNIEnv.DeleteLocalRef(native_callerData);
				}
				// Copying back makes any change Java made to the data array during construction
				// visible in the caller's array.
				if (data != null) {
					JNIEnv.CopyArray(native_data, data);
					JNIEnv.DeleteLocalRef(native_data);
				}
				// Holds the caller's arrays reachable until the finally block has finished with
				// them.
				GC.KeepAlive(callerData);
				GC.KeepAlive(data);
			}
		}
	}
}
