/*
 * Exposes the Java authentication error codes as C# string constants, each equal to its own name.
 * The rest of the class binds it to its Java counterpart. Callers can compare error-code strings
 * against these constants. A public constructor can also create a Java instance, though the
 * constants need none.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Selvofen.MC.Error
{
	[Register ("net/selvofen/mc/error/AuthenticationErrorCodes", DoNotGenerateAcw=true)]
	public class AuthenticationErrorCodes : global::Java.Lang.Object
	{
		/// <summary>
		/// The Register attribute links each constant to the Java field of the same name.
		/// </summary>
		[Register ("EmailAddressInUse")]
		public const string EmailAddressInUse = (string) "EmailAddressInUse";

		[Register ("EmailAlreadyExists")]
		public const string EmailAlreadyExists = (string) "EmailAlreadyExists";

		[Register ("EmailNotVerified")]
		public const string EmailNotVerified = (string) "EmailNotVerified";

		[Register ("TooManyAttempts")]
		public const string TooManyAttempts = (string) "TooManyAttempts";

		[Register ("VerificationFailed")]
		public const string VerificationFailed = (string) "VerificationFailed";

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class and managed type
		/// this wrapper binds. Both are resolved from _members by the registered class name.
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
		/// Hides the base member of the same name and returns the class handle resolved through
		/// _members; it creates no new reference.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected AuthenticationErrorCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe AuthenticationErrorCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already attached, so an existing Java object is not
			// replaced.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/error/AuthenticationErrorCodes", typeof (AuthenticationErrorCodes));
	}
}
