/*
 * Abstract binding for a Java command class that extends the bound Command class. It adds no
 * members of its own and only switches the JNI class handle, peer table and managed type to the
 * subclass, so wrapped instances report the more specific Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model {

	[global::Android.Runtime.Register ("net/selvofen/mc/tlcp/model/AbstractExecuteCustomCommandCommand", DoNotGenerateAcw=true)]
	public abstract class AbstractExecuteCustomCommandCommand : global::Net.Selvofen.MC.Tlcp.Model.Command {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/tlcp/model/AbstractExecuteCustomCommandCommand", typeof (AbstractExecuteCustomCommandCommand));

		/// <summary>
		/// new hides Command.class_ref, so code typed to this class gets the subclass handle, while
		/// the Command handle stays reachable through its own type.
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
		/// Passes the reference and its ownership up through Command to Java.Lang.Object.
		/// </summary>
		protected AbstractExecuteCustomCommandCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
