/*
 * Registers the Java push-notification manager implementation class as a managed peer type that
 * has no members of its own beyond the JNI plumbing. The peer-member table supplies its class
 * reference and managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Net.Selvofen.MC.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='InternalPushNotificationManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/InternalPushNotificationManagerImpl", DoNotGenerateAcw=true)]
	public class InternalPushNotificationManagerImpl : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/InternalPushNotificationManagerImpl", typeof (InternalPushNotificationManagerImpl));

		/// <summary>
		/// Class of the Java type itself, owned by the peer table rather than by any instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Used to wrap an existing Java instance; transfer decides whether this wrapper takes
		/// ownership of javaReference or only borrows it.
		/// </summary>
		protected InternalPushNotificationManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

#pragma warning restore 1591
