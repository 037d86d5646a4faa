/*
 * Managed wrapper for a Java exception class: it exposes only the JNI class handle and peer-member
 * table that the Java.Lang.Exception base needs. The handle constructor lets the runtime wrap an
 * existing Java instance of it as a BleException.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Ble {

	[global::Android.Runtime.Register ("net/selvofen/mc/ble/BleException", DoNotGenerateAcw=true)]
	public partial class BleException : global::Java.Lang.Exception {
		/// <summary>
		/// One XAPeerMembers per wrapped class, keyed by the JNI name, so member lookups resolve
		/// against this exception class rather than the base exception.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/BleException", typeof (BleException));

		internal static IntPtr class_ref {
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
			get { return class_ref; }
		}

		/// <summary>
		/// Equal to _members.ManagedPeerType here, since _members was built with typeof
		/// (BleException).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return typeof (BleException); }
		}

		protected BleException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
