/*
 * Wraps the Java class at the path in its Register attribute as a plain managed peer. Beyond the
 * bridging members it has only a no-argument constructor, which asks the Java side for a new
 * instance and binds it to this peer, and a protected constructor for Java objects that already
 * exist.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/Entity", DoNotGenerateAcw=true)]
	public class Entity : Java.Lang.Object
	{
		/// <summary>
		/// Lets the runtime find the Java class and its constructor once and reuse the lookups for
		/// every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/Entity", typeof(Entity));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Entity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe Entity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Returns at once when a handle is already set, so an existing Java object is not
			// replaced by a new one.
			if (Handle != IntPtr.Zero)
				return;

			// Null stands for the empty argument list that the ()V signature describes.
			var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(__id, this, null);
		}
	}
}
