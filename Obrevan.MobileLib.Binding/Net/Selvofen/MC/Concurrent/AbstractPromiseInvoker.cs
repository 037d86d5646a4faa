/*
 * Concrete C# type for AbstractPromise, used when a Java object of that abstract class, or of an
 * unbound subclass, reaches C#. ThresholdType reports this type, so calls such as Conclude are
 * dispatched virtually to the Java object's own implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Concurrent {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.concurrent']/class[@name='AbstractPromise']"
	[global::Android.Runtime.Register ("net/selvofen/mc/concurrent/AbstractPromise", DoNotGenerateAcw=true)]
	internal class AbstractPromiseInvoker : global::Net.Selvofen.MC.Concurrent.AbstractPromise {

		public AbstractPromiseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/concurrent/AbstractPromise", typeof (AbstractPromiseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
