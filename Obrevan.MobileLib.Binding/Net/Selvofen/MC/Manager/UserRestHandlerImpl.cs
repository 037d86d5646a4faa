/*
 * Wraps the Java UserRestHandlerImpl, which has no callable members of its own beyond those of
 * Java.Lang.Object, so managed code can hold and pass its instances.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='UserRestHandlerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/UserRestHandlerImpl", DoNotGenerateAcw = true)]
	public class UserRestHandlerImpl : global::Java.Lang.Object {

		/// <summary>
		/// Resolves the Java class a single time for class_ref and the threshold overrides below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/UserRestHandlerImpl", typeof (UserRestHandlerImpl));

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
		/// These two overrides give the runtime the Java class and managed type that identify this
		/// wrapper, apart from any managed subclass.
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
		/// The runtime alone calls this, wrapping an already existing Java object; no public
		/// constructor exists.
		/// </summary>
		protected UserRestHandlerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
