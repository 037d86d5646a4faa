/*
 * Binds the Java class net/selvofen/mc/concurrent/AsyncFuture with only its no-argument
 * constructor, so C# can create or wrap instances but calls no methods through this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Concurrent {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncFuture']"
	[global::Android.Runtime.Register ("net/selvofen/mc/concurrent/AsyncFuture", DoNotGenerateAcw=true)]
	public class AsyncFuture : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/concurrent/AsyncFuture", typeof (AsyncFuture));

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

		/// <summary>
		/// Used by the runtime to wrap a Java object it already holds; transfer says whether this
		/// peer takes over the given reference.
		/// </summary>
		protected AsyncFuture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AsyncFuture']/constructor[@name='AsyncFuture' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AsyncFuture () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Allocating with this.GetType() lets a C# subclass be created as its own Java
				// class, and the handle is set before the Java constructor runs.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
