/*
 * Binds the abstract Java class net/selvofen/mc/concurrent/AbstractPromise to C#. C# calls to
 * Conclude go out to Java through the shared _members table. Java calls to conclude come back in
 * through GetConcludeHandler and n_Conclude, so a C# subclass that overrides Conclude runs when
 * Java calls it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Concurrent {
	[global::Android.Runtime.Register ("net/selvofen/mc/concurrent/AbstractPromise", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class AbstractPromise : global::Java.Lang.Object {
		// Lookup table for the Java class named here; every member below resolves its class and
		// method IDs through it.
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/concurrent/AbstractPromise", typeof (AbstractPromise));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AbstractPromise (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbstractPromise () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the runtime is wrapping an existing Java object,
			// so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// The Java object is allocated for the runtime type, so a subclass gets its own
				// Java class, and SetHandle binds it before FinishCreateInstance runs the Java
				// constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_conclude;
#pragma warning disable 0169
		static Delegate GetConcludeHandler ()
		{
			if (cb_conclude == null)
				cb_conclude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Conclude);
			return cb_conclude;
		}

		// Entry point for Java calls to conclude; it finds the managed peer without taking over
		// the caller's reference.
		static void n_Conclude (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Concurrent.AbstractPromise __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Concurrent.AbstractPromise> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Conclude ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("conclude", "()V", "GetConcludeHandler")]
		public unsafe virtual void Conclude ()
		{
			const string __id = "conclude.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
