/*
 * Wraps the Java class at the path in its Register attribute as a managed peer that derives from
 * TriggerLockCommand. The one public constructor copies two managed byte arrays into new Java
 * arrays and has the Java constructor build the object. It then binds the returned reference to
 * this instance, copies the Java arrays back into the caller's arrays and frees them. Every lookup
 * of the Java class and its constructor goes through one static member table that all instances
 * share.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/CustomTriggerLockCommand", DoNotGenerateAcw=true)]
	public class CustomTriggerLockCommand : TriggerLockCommand
	{
		/// <summary>
		/// Caches the JNI class lookup and method IDs for the named Java class. The overrides below
		/// return this table so that base-class calls resolve against this class and not a
		/// parent's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/CustomTriggerLockCommand", typeof(CustomTriggerLockCommand));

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
		/// Used when a Java object already exists and only a managed wrapper is needed. The
		/// transfer argument says whether this peer takes over the given reference.
		/// </summary>
		protected CustomTriggerLockCommand(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The signature ([B[B)V means two byte arrays in and no return value. The __id below must
		/// match it, or the constructor lookup fails.
		/// </summary>
		[Register(".ctor", "([B[B)V", "")]
		public unsafe CustomTriggerLockCommand(byte[] callerData, byte[] customCommandData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([B[B)V";

			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_callerData = JNIEnv.NewArray(callerData);
			IntPtr native_customCommandData = JNIEnv.NewArray(customCommandData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_callerData);
				__args[1] = new JniArgumentValue(native_customCommandData);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				// The null check skips the copy-back and the delete for an argument that was not
				// supplied. CopyArray pushes any change the Java constructor made to the array
				// back into the caller's array.
				if (callerData != null) {
					JNIEnv.CopyArray(native_callerData, callerData);
					JNIEnv.DeleteLocalRef(native_callerData);
				}
				if (customCommandData != null) {
					JNIEnv.CopyArray(native_customCommandData, customCommandData);
					JNIEnv.DeleteLocalRef(native_customCommandData);
				}
				GC.KeepAlive(callerData);
				GC.KeepAlive(customCommandData);
			}
		}
	}
}
