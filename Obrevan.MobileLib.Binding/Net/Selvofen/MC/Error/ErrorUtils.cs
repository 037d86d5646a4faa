/*
 * Binds a Java helper that gets a ValidityError from a Java exception. The single static call
 * passes the exception's handle over JNI and wraps whatever object Java returns, which the
 * signature allows to be null. The parameterless constructor follows the usual
 * create-unless-already-attached pattern.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Selvofen.MC.Error
{
	[Register ("net/selvofen/mc/error/ErrorUtils", DoNotGenerateAcw=true)]
	public class ErrorUtils : global::Java.Lang.Object
	{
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

		protected ErrorUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe ErrorUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so the Java constructor is not
			// run again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register ("getValidityErrorFromException", "(Ljava/lang/Exception;)Lnet/selvofen/mc/model/ValidityError;", "")]
		public static unsafe global::Net.Selvofen.MC.Model.ValidityError? GetValidityErrorFromException (global::Java.Lang.Exception? e)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java.Lang.Exception already derives from Java.Lang.Object, so its Handle is read
				// directly without a cast. A null exception is sent as a Java null.
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : e.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getValidityErrorFromException.(Ljava/lang/Exception;)Lnet/selvofen/mc/model/ValidityError;", __args);
				// Takes ownership of the returned local reference, so the wrapper releases it
				// later.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ValidityError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the exception's wrapper alive until Java has finished using its handle.
				global::System.GC.KeepAlive (e);
			}
		}

		/// <summary>
		/// Peer-member table keyed by the Java class name. Each constructor and method call in this
		/// class looks up its JNI method through it with a name-and-signature string.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/error/ErrorUtils", typeof (ErrorUtils));
	}
}
