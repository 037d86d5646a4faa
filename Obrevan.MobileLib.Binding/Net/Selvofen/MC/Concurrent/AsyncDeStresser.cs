/*
 * Binds the Java class net/selvofen/mc/concurrent/AsyncDeStresser for construction from C#. Its
 * only constructor packs a millisecond interval and a call count into JNI arguments and builds the
 * Java object; no methods are bound here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Concurrent {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncDeStresser']"
	[global::Android.Runtime.Register ("net/selvofen/mc/concurrent/AsyncDeStresser", DoNotGenerateAcw=true)]
	public class AsyncDeStresser : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/concurrent/AsyncDeStresser", typeof (AsyncDeStresser));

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

		protected AsyncDeStresser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncDeStresser']/constructor[@name='AsyncDeStresser' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(JI)V", "")]
		public unsafe AsyncDeStresser (long minEndToStartIntervalMs, int maxWaitingCalls) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When an existing Java object is being wrapped, the handle is already set and both
			// arguments are ignored.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Argument order and types must match the (JI)V signature: a Java long, then a
				// Java int. The values are passed through unchanged, with no range check on this
				// side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (minEndToStartIntervalMs);
				__args [1] = new JniArgumentValue (maxWaitingCalls);
				// The same argument block is passed to both creation steps.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JI)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JI)V", this, __args);
			} finally {
			}
		}
	}
}
