/*
 * Wraps the Java NotificationManagerImpl, which offers no callable members of its own beyond what
 * Java.Lang.Object provides, so managed code can hold and pass its instances.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='NotificationManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/NotificationManagerImpl", DoNotGenerateAcw = true)]
	public class NotificationManagerImpl : global::Java.Lang.Object {

		/// <summary>
		/// Resolves the Java class once and feeds class_ref, ThresholdClass and ThresholdType
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/NotificationManagerImpl", typeof (NotificationManagerImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell this class apart from managed
		/// subclasses when it dispatches calls.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime creates instances, by wrapping a Java object that already exists;
		/// managed code gets no public constructor.
		/// </summary>
		protected NotificationManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
