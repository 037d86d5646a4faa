/*
 * Wraps a Java client-credentials flow class as a .NET type with no bound methods, so it only
 * carries the JNI class identity. Its only constructor wraps an existing Java reference, so
 * managed code gets instances from the Java side.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Net.Selvofen.MC.Auth {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='OAuthClientCredentialsFlow']"
	[global::Android.Runtime.Register ("net/selvofen/mc/auth/OAuthClientCredentialsFlow", DoNotGenerateAcw=true)]
	public class OAuthClientCredentialsFlow : global::Java.Lang.Object {
		/// <summary>
		/// Member table tied to the JNI class name. class_ref, JniPeerMembers and both threshold
		/// members all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/auth/OAuthClientCredentialsFlow", typeof (OAuthClientCredentialsFlow));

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
		/// The transfer value decides whether this wrapper owns the given reference.
		/// </summary>
		protected OAuthClientCredentialsFlow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
