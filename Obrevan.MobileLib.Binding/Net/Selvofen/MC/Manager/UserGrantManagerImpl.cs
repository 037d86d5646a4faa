/*
 * Wraps the Java UserGrantManagerImpl with no members of its own beyond what Java.Lang.Object
 * supplies, letting managed code hold and pass its instances.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='UserGrantManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/UserGrantManagerImpl", DoNotGenerateAcw = true)]
	public class UserGrantManagerImpl : global::Java.Lang.Object {

		/// <summary>
		/// Looks up the Java class once for class_ref, ThresholdClass and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/UserGrantManagerImpl", typeof (UserGrantManagerImpl));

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
		/// These overrides tell the runtime which Java class and managed type mark this wrapper,
		/// apart from any managed subclass.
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
		/// Exists only for the runtime, which wraps an existing Java object with it; no public
		/// constructor is provided.
		/// </summary>
		protected UserGrantManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
