/*
 * Exposes a Java class as a .NET type with read-only properties, nine returning strings and two
 * returning Java.Util.Date. Each property getter calls the matching Java getter through JNI, using
 * the shared _members table and the ReadString or ReadDate helper. Each property also has a
 * Get...Handler and an n_... method. These let Java calls reach a managed subclass that overrides
 * the property: the handler builds the delegate once and caches it in its cb_ field, and the n_
 * method turns the managed result back into a JNI reference. The public constructor creates a new
 * Java instance, and the protected one wraps an existing one.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Ralvador.Tapkeywrapperlib {
	[Register ("com/ralvador/tapkeywrapperlib/KeyInformation", DoNotGenerateAcw = true)]
	public class KeyInformation : Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type. Every method lookup, instance creation
		/// and class handle in this type goes through it, with methods named by a "name.signature"
		/// string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/KeyInformation", typeof (KeyInformation));

		/// <summary>
		/// Each cb_ field caches the delegate built by its Get...Handler, so it is created only on
		/// the first request and reused after that.
		/// </summary>
		static Delegate cb_getAutoRenewedAt;
		static Delegate cb_getAutoRenewedBefore;
		static Delegate cb_getCreatedAt;
		static Delegate cb_getGrantBoundLockPhysicalLockId;
		static Delegate cb_getGrantBoundLockTitle;
		static Delegate cb_getGrantId;
		static Delegate cb_getGrantValidBefore;
		static Delegate cb_getGrantValidFrom;
		static Delegate cb_getOwnerName;
		static Delegate cb_getRenewableFrom;
		static Delegate cb_getValidBefore;

		/// <summary>
		/// Returns the raw JNI handle of the bound Java class, the same handle that ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this binding represents.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether the wrapper takes over
		/// that reference or leaves it with the caller.
		/// </summary>
		protected KeyInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe KeyInformation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// A non-zero handle means a Java instance is already attached, so no second one is
			// created.
			if (base.Handle != IntPtr.Zero)
				return;
			// Passing the runtime type lets a managed subclass get its own Java counterpart
			// instead of this class.
			var created = _members.InstanceMethods.StartCreateInstance (signature, base.GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor, so the
			// peer is already bound if Java calls back into it during construction.
			base.SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// id has the form "getter.()Ljava/lang/String;". The call is virtual, so a Java-side
		/// override is honoured, and TransferLocalRef lets GetString release the returned local
		/// reference once it has copied it into a .NET string.
		/// </summary>
		static unsafe string ReadString (KeyInformation self, string id)
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, self, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Works like ReadString, but wraps the returned reference as a Java.Util.Date peer, which
		/// takes over the local reference.
		/// </summary>
		static unsafe Java.Util.Date ReadDate (KeyInformation self, string id)
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, self, null);
			return Java.Lang.Object.GetObject<Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Recovers the managed wrapper for the Java "this" passed to a callback; DoNotTransfer is
		/// used because that reference belongs to the JNI call frame.
		/// </summary>
		static KeyInformation Self (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<KeyInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// The third argument of the property's Register attribute names this method; it wraps
		/// n_GetAutoRenewedAt in a delegate that can be registered as a Java native method.
		/// </summary>
		static Delegate GetGetAutoRenewedAtHandler ()
		{
			if (cb_getAutoRenewedAt == null)
				cb_getAutoRenewedAt = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAutoRenewedAt));
			return cb_getAutoRenewedAt;
		}

		/// <summary>
		/// Entry point for calls from Java: it runs the managed getter, which may be a subclass
		/// override, and returns a new local Java string to the JNI caller.
		/// </summary>
		static IntPtr n_GetAutoRenewedAt (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Self (jnienv, native__this).AutoRenewedAt);
		}

		/// <summary>
		/// Reads the value from the Java object. A subclass that overrides this property is reached
		/// from Java through GetGetAutoRenewedAtHandler.
		/// </summary>
		public virtual unsafe string AutoRenewedAt {
			[Register ("getAutoRenewedAt", "()Ljava/lang/String;", "GetGetAutoRenewedAtHandler")]
			get { return ReadString (this, "getAutoRenewedAt.()Ljava/lang/String;"); }
		}

		static Delegate GetGetAutoRenewedBeforeHandler ()
		{
			if (cb_getAutoRenewedBefore == null)
				cb_getAutoRenewedBefore = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAutoRenewedBefore));
			return cb_getAutoRenewedBefore;
		}

		static IntPtr n_GetAutoRenewedBefore (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Self (jnienv, native__this).AutoRenewedBefore);
		}

		public virtual unsafe string AutoRenewedBefore {
			[Register ("getAutoRenewedBefore", "()Ljava/lang/String;", "GetGetAutoRenewedBeforeHandler")]
			get { return ReadString (this, "getAutoRenewedBefore.()Ljava/lang/String;"); }
		}

		static Delegate GetGetCreatedAtHandler ()
		{
			if (cb_getCreatedAt == null)
				cb_getCreatedAt = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCreatedAt));
			return cb_getCreatedAt;
		}

		static IntPtr n_GetCreatedAt (IntPtr jnienv, IntPtr native__this)
		{
			// Same pattern as n_GetAutoRenewedAt: the managed string is returned as a new local
			// Java string.
			return JNIEnv.NewString (Self (jnienv, native__this).CreatedAt);
		}

		public virtual unsafe string CreatedAt {
			[Register ("getCreatedAt", "()Ljava/lang/String;", "GetGetCreatedAtHandler")]
			get { return ReadString (this, "getCreatedAt.()Ljava/lang/String;"); }
		}

		static Delegate GetGetGrantBoundLockPhysicalLockIdHandler ()
		{
			if (cb_getGrantBoundLockPhysicalLockId == null)
				cb_getGrantBoundLockPhysicalLockId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGrantBoundLockPhysicalLockId));
			return cb_getGrantBoundLockPhysicalLockId;
		}

		static IntPtr n_GetGrantBoundLockPhysicalLockId (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls land here and receive the managed value as a new Java string.
			return JNIEnv.NewString (Self (jnienv, native__this).GrantBoundLockPhysicalLockId);
		}

		public virtual unsafe string GrantBoundLockPhysicalLockId {
			[Register ("getGrantBoundLockPhysicalLockId", "()Ljava/lang/String;", "GetGetGrantBoundLockPhysicalLockIdHandler")]
			get { return ReadString (this, "getGrantBoundLockPhysicalLockId.()Ljava/lang/String;"); }
		}

		static Delegate GetGetGrantBoundLockTitleHandler ()
		{
			if (cb_getGrantBoundLockTitle == null)
				cb_getGrantBoundLockTitle = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGrantBoundLockTitle));
			return cb_getGrantBoundLockTitle;
		}

		static IntPtr n_GetGrantBoundLockTitle (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Self (jnienv, native__this).GrantBoundLockTitle);
		}

		public virtual unsafe string GrantBoundLockTitle {
			[Register ("getGrantBoundLockTitle", "()Ljava/lang/String;", "GetGetGrantBoundLockTitleHandler")]
			get { return ReadString (this, "getGrantBoundLockTitle.()Ljava/lang/String;"); }
		}

		static Delegate GetGetGrantIdHandler ()
		{
			if (cb_getGrantId == null)
				cb_getGrantId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGrantId));
			return cb_getGrantId;
		}

		static IntPtr n_GetGrantId (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the possibly overridden GrantId to Java as a local string reference.
			return JNIEnv.NewString (Self (jnienv, native__this).GrantId);
		}

		public virtual unsafe string GrantId {
			[Register ("getGrantId", "()Ljava/lang/String;", "GetGetGrantIdHandler")]
			get { return ReadString (this, "getGrantId.()Ljava/lang/String;"); }
		}

		static Delegate GetGetGrantValidBeforeHandler ()
		{
			if (cb_getGrantValidBefore == null)
				cb_getGrantValidBefore = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGrantValidBefore));
			return cb_getGrantValidBefore;
		}

		static IntPtr n_GetGrantValidBefore (IntPtr jnienv, IntPtr native__this)
		{
			// The value is already a Java object, so ToLocalJniHandle hands Java a new local
			// reference to it instead of building a string.
			return JNIEnv.ToLocalJniHandle (Self (jnienv, native__this).GrantValidBefore);
		}

		/// <summary>
		/// Unlike most getters here, this one returns a Java.Util.Date peer through ReadDate.
		/// </summary>
		public virtual unsafe Java.Util.Date GrantValidBefore {
			[Register ("getGrantValidBefore", "()Ljava/util/Date;", "GetGetGrantValidBeforeHandler")]
			get { return ReadDate (this, "getGrantValidBefore.()Ljava/util/Date;"); }
		}

		static Delegate GetGetGrantValidFromHandler ()
		{
			if (cb_getGrantValidFrom == null)
				cb_getGrantValidFrom = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGrantValidFrom));
			return cb_getGrantValidFrom;
		}

		static IntPtr n_GetGrantValidFrom (IntPtr jnienv, IntPtr native__this)
		{
			// Like n_GetGrantValidBefore, this returns a local reference to the Date object and
			// does not convert it.
			return JNIEnv.ToLocalJniHandle (Self (jnienv, native__this).GrantValidFrom);
		}

		/// <summary>
		/// Returns the Java Date object as a managed peer; it is read through ReadDate and not
		/// converted to a string.
		/// </summary>
		public virtual unsafe Java.Util.Date GrantValidFrom {
			[Register ("getGrantValidFrom", "()Ljava/util/Date;", "GetGetGrantValidFromHandler")]
			get { return ReadDate (this, "getGrantValidFrom.()Ljava/util/Date;"); }
		}

		static Delegate GetGetOwnerNameHandler ()
		{
			if (cb_getOwnerName == null)
				cb_getOwnerName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOwnerName));
			return cb_getOwnerName;
		}

		static IntPtr n_GetOwnerName (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed OwnerName to a new local Java string for the JNI caller.
			return JNIEnv.NewString (Self (jnienv, native__this).OwnerName);
		}

		public virtual unsafe string OwnerName {
			[Register ("getOwnerName", "()Ljava/lang/String;", "GetGetOwnerNameHandler")]
			get { return ReadString (this, "getOwnerName.()Ljava/lang/String;"); }
		}

		static Delegate GetGetRenewableFromHandler ()
		{
			if (cb_getRenewableFrom == null)
				cb_getRenewableFrom = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRenewableFrom));
			return cb_getRenewableFrom;
		}

		static IntPtr n_GetRenewableFrom (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the possibly overridden RenewableFrom to Java as a new local string.
			return JNIEnv.NewString (Self (jnienv, native__this).RenewableFrom);
		}

		public virtual unsafe string RenewableFrom {
			[Register ("getRenewableFrom", "()Ljava/lang/String;", "GetGetRenewableFromHandler")]
			get { return ReadString (this, "getRenewableFrom.()Ljava/lang/String;"); }
		}

		static Delegate GetGetValidBeforeHandler ()
		{
			if (cb_getValidBefore == null)
				cb_getValidBefore = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetValidBefore));
			return cb_getValidBefore;
		}

		static IntPtr n_GetValidBefore (IntPtr jnienv, IntPtr native__this)
		{
			// Last handler; it follows the same string pattern as the others.
			return JNIEnv.NewString (Self (jnienv, native__this).ValidBefore);
		}

		public virtual unsafe string ValidBefore {
			[Register ("getValidBefore", "()Ljava/lang/String;", "GetGetValidBeforeHandler")]
			get { return ReadString (this, "getValidBefore.()Ljava/lang/String;"); }
		}
	}
}
