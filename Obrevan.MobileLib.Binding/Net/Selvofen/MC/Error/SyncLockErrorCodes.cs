/*
 * Exposes the Java sync-lock error codes as two C# string constants, each equal to its own name,
 * together with the plumbing that binds the class to its Java counterpart. Callers compare
 * returned error codes against these values.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Selvofen.MC.Error
{
	[Register ("net/selvofen/mc/error/SyncLockErrorCodes", DoNotGenerateAcw=true)]
	public class SyncLockErrorCodes : global::Java.Lang.Object
	{
		/// <summary>
		/// The Register attribute ties each constant to the Java field of the same name; being a
		/// const, its value is copied into calling assemblies at compile time.
		/// </summary>
		[Register ("AlreadyBound")]
		public const string AlreadyBound = (string) "AlreadyBound";

		[Register ("UseBle")]
		public const string UseBle = (string) "UseBle";

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected SyncLockErrorCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe SyncLockErrorCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java class by name. ThresholdClass, class_ref and the constructor all go
		/// through this table.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/error/SyncLockErrorCodes", typeof (SyncLockErrorCodes));
	}
}
