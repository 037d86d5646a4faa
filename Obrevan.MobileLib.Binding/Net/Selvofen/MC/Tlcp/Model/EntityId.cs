/*
 * Wraps the Java class at the path in its Register attribute, whose instances take a parent
 * EntityId and an own byte array in their constructor and expose them through ParentId and
 * GetOwnId. Calls made from managed code go to the Java getters. For a managed subclass that
 * overrides them, the static handler methods and n_ callbacks let Java call back into the managed
 * override. Each callback delegate is built on first request and kept in a static field.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Tlcp.Model
{
	[Register("net/selvofen/mc/tlcp/model/EntityId", DoNotGenerateAcw=true)]
	public class EntityId : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("net/selvofen/mc/tlcp/model/EntityId", typeof(EntityId));

		/// <summary>
		/// Hold the callback delegates once built, so later requests hand out the same delegate.
		/// </summary>
		static Delegate cb_getParentId;
		static Delegate cb_getOwnId;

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

		protected EntityId(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lnet/selvofen/mc/tlcp/model/EntityId;[B)V", "")]
		public unsafe EntityId(EntityId parentId, byte[] ownId) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lnet/selvofen/mc/tlcp/model/EntityId;[B)V";

			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_ownId = JNIEnv.NewArray(ownId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// A null parent is passed as a zero handle, which Java receives as null. Otherwise
				// the parent's existing Java reference is passed as is.
				__args[0] = new JniArgumentValue((object)parentId == null ? IntPtr.Zero : parentId.Handle);
				__args[1] = new JniArgumentValue(native_ownId);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				if (ownId != null) {
					JNIEnv.CopyArray(native_ownId, ownId);
					JNIEnv.DeleteLocalRef(native_ownId);
				}
				// Keeping parentId alive stops its Java peer from being released while its handle
				// is used by the constructor call.
				GC.KeepAlive(parentId);
				GC.KeepAlive(ownId);
			}
		}

		/// <summary>
		/// Named in the Register attribute on ParentId. The runtime calls it to get the delegate it
		/// registers as the native implementation of getParentId.
		/// </summary>
		static Delegate GetGetParentIdHandler()
		{
			if (cb_getParentId == null)
				cb_getParentId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetParentId));
			return cb_getParentId;
		}

		/// <summary>
		/// Runs when Java calls getParentId on an object with a managed override. It looks up the
		/// managed peer without taking over the reference, reads ParentId, and returns a new local
		/// reference for Java.
		/// </summary>
		static IntPtr n_GetParentId(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<EntityId>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.ParentId);
		}

		public virtual unsafe EntityId ParentId {
			[Register("getParentId", "()Lnet/selvofen/mc/tlcp/model/EntityId;", "GetGetParentIdHandler")]
			get {
				const string __id = "getParentId.()Lnet/selvofen/mc/tlcp/model/EntityId;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper. A null Java
				// result gives null.
				return Java.Lang.Object.GetObject<EntityId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetOwnIdHandler()
		{
			if (cb_getOwnId == null)
				cb_getOwnId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetOwnId));
			return cb_getOwnId;
		}

		static IntPtr n_GetOwnId(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<EntityId>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java array, so Java receives its own copy
			// and no view of managed memory.
			return JNIEnv.NewArray(__this.GetOwnId());
		}

		[Register("getOwnId", "()[B", "GetGetOwnIdHandler")]
		public virtual unsafe byte[] GetOwnId()
		{
			const string __id = "getOwnId.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
			// The Java array is copied into a new managed byte array and its local reference is
			// taken over, so changing the result does not touch the Java object's array.
			return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
		}
	}
}
