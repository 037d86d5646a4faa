/*
 * Wraps a Java refreshable flow class as a .NET type with no bound methods; it only holds the JNI
 * class identity. The only constructor wraps an existing Java reference, so instances come from
 * Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Net.Selvofen.MC.Auth {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='OAuthRefreshableFlow']"
	[global::Android.Runtime.Register ("net/selvofen/mc/auth/OAuthRefreshableFlow", DoNotGenerateAcw=true)]
	public class OAuthRefreshableFlow : global::Java.Lang.Object {
		/// <summary>
		/// Member table tied to the JNI class name. The class handle and both threshold members all
		/// come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/auth/OAuthRefreshableFlow", typeof (OAuthRefreshableFlow));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The transfer value decides whether this wrapper takes over the given reference or leaves
		/// it with the caller.
		/// </summary>
		protected OAuthRefreshableFlow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
