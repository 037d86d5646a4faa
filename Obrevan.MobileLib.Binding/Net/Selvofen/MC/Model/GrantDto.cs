/*
 * Managed handle type for the Java class GrantDto that exposes no bound members. Managed code
 * receives it from Java and can pass it back unchanged, but cannot create one, since the only
 * constructor is protected.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Model {

	[global::Android.Runtime.Register ("net/selvofen/mc/model/GrantDto", DoNotGenerateAcw=true)]
	public class GrantDto : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/model/GrantDto", typeof (GrantDto));

		/// <summary>
		/// Returns the raw JNI class handle, read each time from _members.
		/// </summary>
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
		/// javaReference is the JNI reference to an existing GrantDto; transfer tells the
		/// Java.Lang.Object base whether it takes ownership of that reference.
		/// </summary>
		protected GrantDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
