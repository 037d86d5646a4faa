/*
 * Binds a Java converter that turns a BoundLockDto into a BoundLock. The static conversion call
 * passes the managed argument's Java handle through JNI and wraps the Java object that comes back.
 * The constructors either adopt an existing Java object or create a new one.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Net.Selvofen.MC.DtoConverter
{
	[Register ("net/selvofen/mc/dtoConverter/BoundLockDtoConverter", DoNotGenerateAcw=true)]
	public class BoundLockDtoConverter : global::Java.Lang.Object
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

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected BoundLockDtoConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe BoundLockDtoConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get its own Java peer class.
				// SetHandle then takes ownership of the returned local reference before
				// FinishCreateInstance runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register ("convertBoundLockDtoToBoundLock", "(Lnet/selvofen/mc/model/BoundLockDto;)Lcom/obrevan/mobile/model/BoundLock;", "")]
		public static unsafe global::Com.Obrevan.Mobile.Model.BoundLock ConvertBoundLockDtoToBoundLock (global::Net.Selvofen.MC.Model.BoundLockDto? @lock)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((@lock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @lock).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("convertBoundLockDtoToBoundLock.(Lnet/selvofen/mc/model/BoundLockDto;)Lcom/obrevan/mobile/model/BoundLock;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so this
				// method does not release it.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BoundLock> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's wrapper, and with it its Java reference, alive until the
				// JNI call has returned.
				global::System.GC.KeepAlive (@lock);
			}
		}

		private static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/dtoConverter/BoundLockDtoConverter", typeof (BoundLockDtoConverter));
	}
}
