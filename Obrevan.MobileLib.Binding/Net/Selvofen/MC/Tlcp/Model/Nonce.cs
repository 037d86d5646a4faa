/*
 * Wraps the Java class Nonce without binding its members. Managed code can keep and pass a Nonce
 * reference but gets no bound accessors for its value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model {

	[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/Nonce", DoNotGenerateAcw=true)]
	public class Nonce : global::Java.Lang.Object {
		/// <summary>
		/// Initialised once for the type and shared by all Nonce wrappers; class_ref,
		/// JniPeerMembers and both threshold properties read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/Nonce", typeof (Nonce));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// The runtime picks this constructor when it must surface a Java Nonce in managed code;
		/// transfer decides whether the base takes over javaReference.
		/// </summary>
		protected Nonce (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
