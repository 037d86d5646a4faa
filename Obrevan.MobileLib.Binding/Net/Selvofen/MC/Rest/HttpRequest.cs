/*
 * Binds the Java class HttpRequest together with its nested HttpRequest$Builder. Neither exposes
 * members, and each keeps its own peer table, class handle and handle constructor so that they
 * wrap different Java classes. Builder is the type that AbstractRestHandler.AddSpecificRequestData
 * receives.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Rest {

	[global::Android.Runtime.Register ("net/selvofen/mc/rest/HttpRequest", DoNotGenerateAcw=true)]
	public class HttpRequest : global::Java.Lang.Object {
		/// <summary>
		/// Outer table for net/selvofen/mc/rest/HttpRequest; code inside Builder does not see it,
		/// because Builder declares a field of the same name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/rest/HttpRequest", typeof (HttpRequest));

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

		protected HttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Nested in C# to follow the Java inner class, but it derives from Java.Lang.Object and is
		/// not a subtype of HttpRequest, so it inherits nothing from the outer wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("net/selvofen/mc/rest/HttpRequest$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Shadows the outer _members, so every _members read inside Builder, including
			/// class_ref and ThresholdClass, resolves the HttpRequest$Builder class rather than
			/// HttpRequest.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/rest/HttpRequest$Builder", typeof (Builder));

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
			/// The runtime uses this when Java passes a Builder across, such as the builder
			/// argument of AddSpecificRequestData.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
