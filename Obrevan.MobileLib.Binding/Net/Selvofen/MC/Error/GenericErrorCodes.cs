/*
 * Exposes the general-purpose error codes of the Java library as twelve C# string constants, each
 * equal to its own name. The rest of the class binds it to its Java class, so it can also be
 * created as a Java object or wrap an existing one.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Selvofen.MC.Error
{
	[Register ("net/selvofen/mc/error/GenericErrorCodes", DoNotGenerateAcw=true)]
	public class GenericErrorCodes : global::Java.Lang.Object
	{
		/// <summary>
		/// The codes are plain strings, so they match values from Java by ordinary string equality,
		/// which is case-sensitive. The Register attribute ties each one to the Java field of the
		/// same name.
		/// </summary>
		[Register ("AddFromWithinApp")]
		public const string AddFromWithinApp = (string) "AddFromWithinApp";

		[Register ("Canceled")]
		public const string Canceled = (string) "Canceled";

		[Register ("GenericError")]
		public const string GenericError = (string) "GenericError";

		[Register ("InProgress")]
		public const string InProgress = (string) "InProgress";

		[Register ("NoNetworkConnection")]
		public const string NoNetworkConnection = (string) "NoNetworkConnection";

		[Register ("NoOwnerAccount")]
		public const string NoOwnerAccount = (string) "NoOwnerAccount";

		[Register ("NotLicensed")]
		public const string NotLicensed = (string) "NotLicensed";

		[Register ("NotSupported")]
		public const string NotSupported = (string) "NotSupported";

		[Register ("PermissionDenied")]
		public const string PermissionDenied = (string) "PermissionDenied";

		[Register ("RateLimitExceeded")]
		public const string RateLimitExceeded = (string) "RateLimitExceeded";

		[Register ("ShowPermissionRationale")]
		public const string ShowPermissionRationale = (string) "ShowPermissionRationale";

		[Register ("Timeout")]
		public const string Timeout = (string) "Timeout";

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the Java class resolved through _members, which the base class uses as the class
		/// this binding covers.
		/// </summary>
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

		/// <summary>
		/// Hides the inherited member and returns the same class handle that ThresholdClass
		/// reports.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected GenericErrorCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe GenericErrorCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so an existing Java object is kept
			// and no new one is made.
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
		/// Shared by all instances; constructor calls find the Java constructor through it by the
		/// signature string.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/error/GenericErrorCodes", typeof (GenericErrorCodes));
	}
}
