/*
 * Wraps the Java class at the path in its Register attribute as a managed peer deriving from
 * TriggerLockCommand. Its public constructor takes two byte arrays, caller data first, and passes
 * them to the Java constructor as Java arrays. It binds the new Java object to this instance, then
 * copies both arrays back and releases their local references. A protected constructor instead
 * wraps a Java object that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/DefaultTriggerLockCommand", DoNotGenerateAcw=true)]
	public class DefaultTriggerLockCommand : TriggerLockCommand
	{
		/// <summary>
		/// One table per class, built when the class is first used and shared by every instance;
		/// the JniPeerMembers and threshold overrides all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/DefaultTriggerLockCommand", typeof(DefaultTriggerLockCommand));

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

		protected DefaultTriggerLockCommand(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "([B[B)V", "")]
		public unsafe DefaultTriggerLockCommand(byte[] callerData, byte[] customCommandData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([B[B)V";

			// A non-zero handle means a Java peer is already attached, so the constructor stops
			// before creating another.
			if (Handle != IntPtr.Zero)
				return;

			// Each conversion makes a Java array holding a copy of the managed bytes and returns a
			// local reference that the finally block must delete.
			IntPtr native_callerData = JNIEnv.NewArray(callerData);
			IntPtr native_customCommandData = JNIEnv.NewArray(customCommandData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_callerData);
				__args[1] = new JniArgumentValue(native_customCommandData);
				// GetType() is passed rather than this class, so when a managed subclass reaches
				// this constructor the runtime can create the Java object for the subclass's own
				// type.
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				if (callerData != null) {
					JNIEnv.CopyArray(native_callerData, callerData);
					JNIEnv.DeleteLocalRef(native_callerData);
				}
				if (customCommandData != null) {
					JNIEnv.CopyArray(native_customCommandData, customCommandData);
					JNIEnv.DeleteLocalRef(native_customCommandData);
				}
				// GC.KeepAlive keeps both managed arrays reachable until after the JNI calls that
				// used copies of them.
				GC.KeepAlive(callerData);
				GC.KeepAlive(customCommandData);
			}
		}
	}
}
