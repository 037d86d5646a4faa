/*
 * Binds the Java class net/selvofen/mc/concurrent/AsyncCallBundler, whose Java type parameter T
 * has no counterpart here, with a no-argument constructor and the isIdle query as the IsIdle
 * property. Reads of IsIdle go to Java through _members. Java calls to isIdle on a C# subclass
 * come back through GetIsIdleHandler and n_IsIdle to that subclass's override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Concurrent {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncCallBundler']"
	[global::Android.Runtime.Register ("net/selvofen/mc/concurrent/AsyncCallBundler", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public class AsyncCallBundler : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/concurrent/AsyncCallBundler", typeof (AsyncCallBundler));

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

		protected AsyncCallBundler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncCallBundler']/constructor[@name='AsyncCallBundler' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AsyncCallBundler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the runtime is wrapping a Java object that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Order matters: the Java object is allocated for the actual runtime type, its
				// local reference is handed to this peer, and only then does the Java constructor
				// run.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_isIdle;
#pragma warning disable 0169
		static Delegate GetIsIdleHandler ()
		{
			// The marshalling delegate is built on first request and kept in this static field, so
			// it stays reachable while Java may still call it.
			if (cb_isIdle == null)
				cb_isIdle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIdle);
			return cb_isIdle;
		}

		static bool n_IsIdle (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java receiver without taking over the caller's
			// reference, then reads the property, which a subclass may override.
			global::Net.Selvofen.MC.Concurrent.AsyncCallBundler __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Concurrent.AsyncCallBundler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsIdle;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncCallBundler']/method[@name='isIdle' and count(parameter)=0]"
		public virtual unsafe bool IsIdle {
			[global::Android.Runtime.Register ("isIdle", "()Z", "GetIsIdleHandler")]
			get {
				const string __id = "isIdle.()Z";

				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

	}
}
