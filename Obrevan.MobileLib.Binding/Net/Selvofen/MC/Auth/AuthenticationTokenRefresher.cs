/*
 * Wraps a Java token refresher as a .NET type with no bound methods. It only carries the JNI class
 * identity that the runtime needs to wrap such objects. Its only constructor takes an existing
 * Java reference, so instances come from the Java side.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Net.Selvofen.MC.Auth {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.auth']/class[@name='AuthenticationTokenRefresher']"
	[global::Android.Runtime.Register ("net/selvofen/mc/auth/AuthenticationTokenRefresher", DoNotGenerateAcw=true)]
	public class AuthenticationTokenRefresher : global::Java.Lang.Object {
		/// <summary>
		/// Member table tied to the JNI class name. It is also the source of class_ref and of both
		/// threshold members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/auth/AuthenticationTokenRefresher", typeof (AuthenticationTokenRefresher));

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
		protected AuthenticationTokenRefresher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
