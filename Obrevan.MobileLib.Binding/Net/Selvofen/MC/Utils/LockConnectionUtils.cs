/*
 * Exposes a Java utility class to .NET as a peer with no callable methods. It has no public
 * constructor. Managed code gets an instance only by wrapping an existing Java reference through
 * the protected constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.utils']/class[@name='LockConnectionUtils']"
	[global::Android.Runtime.Register ("net/selvofen/mc/utils/LockConnectionUtils", DoNotGenerateAcw=true)]
	public class LockConnectionUtils : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only derived types can wrap a Java reference; transfer decides whether the
		/// peer takes ownership of it.
		/// </summary>
		protected LockConnectionUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cache of JNI lookups for the Java class, read by class_ref and the overrides above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/selvofen/mc/utils/LockConnectionUtils", typeof (LockConnectionUtils));
	}
}
