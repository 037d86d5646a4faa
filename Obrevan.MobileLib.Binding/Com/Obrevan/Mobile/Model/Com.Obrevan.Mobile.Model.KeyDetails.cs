/*
 * Wraps a Java object that holds a string grant id, a UserGrant and four java.util.Date values. It
 * is built through one six-argument constructor and read through six getters. Construction turns
 * the id into a new Java string and passes the other five arguments by their existing Java
 * handles, with null sent as Java null. Every getter calls its Java method through the shared
 * _members table, keyed by "name.signature". Each getter also has a cb_ field, a Get…Handler
 * method and an n_ method that together let Java call a C# override in a managed subclass.
 * UserGrant and Date results arrive as wrappers that own their local references, while the id
 * arrives as a .NET string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']"
	[global::Android.Runtime.Register ("com/obrevan/mobile/model/KeyDetails", DoNotGenerateAcw=true)]
	public class KeyDetails : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle of the bound Java type, taken from _members; new hides the base class
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so inherited JNI calls
		/// resolve against the KeyDetails Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the bound Java class and its managed type to the
		/// base Object, which compares them against the runtime type of this instance.
		/// </summary>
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
		/// Wraps a Java KeyDetails that already exists, as the GetObject&lt;KeyDetails&gt; calls in
		/// the n_ methods do. transfer decides whether this wrapper owns and later frees the
		/// reference.
		/// </summary>
		protected KeyDetails (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']/constructor[@name='KeyDetails' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.obrevan.mobile.model.UserGrant'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='java.util.Date'] and parameter[6][@type='java.util.Date']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/obrevan/mobile/model/UserGrant;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;)V", "")]
		public unsafe KeyDetails (string grantId, global::Com.Obrevan.Mobile.Model.UserGrant grant, global::Java.Util.Date validBefore, global::Java.Util.Date renewableFrom, global::Java.Util.Date autorenewedAt, global::Java.Util.Date autorenewedBefore) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so creating another Java
			// instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Only the id needs a fresh Java object. Its local reference is owned here and deleted
			// in finally.
			IntPtr native_grantId = JNIEnv.NewString (grantId);
			try {
				// Six slots in signature order: String, UserGrant, then the four Dates as
				// validBefore, renewableFrom, autorenewedAt and autorenewedBefore. Swapping two
				// Date arguments still matches the signature, so argument order is the only guard.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_grantId);
				__args [1] = new JniArgumentValue ((grant == null) ? IntPtr.Zero : ((global::Java.Lang.Object) grant).Handle);
				__args [2] = new JniArgumentValue ((validBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validBefore).Handle);
				__args [3] = new JniArgumentValue ((renewableFrom == null) ? IntPtr.Zero : ((global::Java.Lang.Object) renewableFrom).Handle);
				__args [4] = new JniArgumentValue ((autorenewedAt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) autorenewedAt).Handle);
				__args [5] = new JniArgumentValue ((autorenewedBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) autorenewedBefore).Handle);
				// Allocate for GetType(), bind the handle with SetHandle, then run the Java
				// constructor in FinishCreateInstance. This order lets callbacks made during
				// construction find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/obrevan/mobile/model/UserGrant;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/obrevan/mobile/model/UserGrant;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;)V", this, __args);
			} finally {
				// Once the constructor has run, the local string reference is no longer needed.
				// The KeepAlive calls stop the five wrappers from being collected, and their
				// handles released, while JNI was using them.
				JNIEnv.DeleteLocalRef (native_grantId);
				GC.KeepAlive (grant);
				GC.KeepAlive (validBefore);
				GC.KeepAlive (renewableFrom);
				GC.KeepAlive (autorenewedAt);
				GC.KeepAlive (autorenewedBefore);
			}
		}

		/// <summary>
		/// Delegate cached on first use by GetGetAutoRenewalScheduledAtHandler, the handler named
		/// in the Register attribute below.
		/// </summary>
		static Delegate? cb_getAutoRenewalScheduledAt;
#pragma warning disable 0169
		static Delegate GetGetAutoRenewalScheduledAtHandler ()
		{
			if (cb_getAutoRenewalScheduledAt == null)
				cb_getAutoRenewalScheduledAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutoRenewalScheduledAt);
			return cb_getAutoRenewalScheduledAt;
		}

		static IntPtr n_GetAutoRenewalScheduledAt (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java with a borrowed this reference, so no ownership is taken. Reading
			// the virtual property lets a C# override supply the value, which is returned as a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<KeyDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AutoRenewalScheduledAt);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date? AutoRenewalScheduledAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']/method[@name='getAutoRenewalScheduledAt' and count(parameter)=0]"
			[Register ("getAutoRenewalScheduledAt", "()Ljava/util/Date;", "GetGetAutoRenewalScheduledAtHandler")]
			get {
				const string __id = "getAutoRenewalScheduledAt.()Ljava/util/Date;";
				// A virtual Java call for a plain KeyDetails. For a managed subclass the call is
				// non-virtual on KeyDetails, so it reaches the Java method rather than recursing
				// into a C# override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Date wrapper takes over the returned local reference; a null Java result
				// yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern, for getAutorenewedBefore.
		/// </summary>
		static Delegate? cb_getAutorenewedBefore;
#pragma warning disable 0169
		static Delegate GetGetAutorenewedBeforeHandler ()
		{
			if (cb_getAutorenewedBefore == null)
				cb_getAutorenewedBefore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutorenewedBefore);
			return cb_getAutorenewedBefore;
		}

		static IntPtr n_GetAutorenewedBefore (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<KeyDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AutorenewedBefore);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date? AutorenewedBefore {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']/method[@name='getAutorenewedBefore' and count(parameter)=0]"
			[Register ("getAutorenewedBefore", "()Ljava/util/Date;", "GetGetAutorenewedBeforeHandler")]
			get {
				const string __id = "getAutorenewedBefore.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern, for getGrant.
		/// </summary>
		static Delegate? cb_getGrant;
#pragma warning disable 0169
		static Delegate GetGetGrantHandler ()
		{
			if (cb_getGrant == null)
				cb_getGrant = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGrant);
			return cb_getGrant;
		}

		static IntPtr n_GetGrant (IntPtr jnienv, IntPtr native__this)
		{
			// UserGrant is itself a Java peer, so its handle is returned as a new local reference
			// in the same way as the Date getters.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<KeyDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Grant);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Obrevan.Mobile.Model.UserGrant? Grant {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']/method[@name='getGrant' and count(parameter)=0]"
			[Register ("getGrant", "()Lcom/obrevan/mobile/model/UserGrant;", "GetGetGrantHandler")]
			get {
				const string __id = "getGrant.()Lcom/obrevan/mobile/model/UserGrant;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.UserGrant> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern, for getGrantId.
		/// </summary>
		static Delegate? cb_getGrantId;
#pragma warning disable 0169
		static Delegate GetGetGrantIdHandler ()
		{
			if (cb_getGrantId == null)
				cb_getGrantId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGrantId);
			return cb_getGrantId;
		}

		static IntPtr n_GetGrantId (IntPtr jnienv, IntPtr native__this)
		{
			// The string getter differs from the others: the .NET string from GrantId is turned
			// into a new Java string for the caller.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<KeyDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GrantId);
		}
#pragma warning restore 0169

		public virtual unsafe string? GrantId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']/method[@name='getGrantId' and count(parameter)=0]"
			[Register ("getGrantId", "()Ljava/lang/String;", "GetGetGrantIdHandler")]
			get {
				const string __id = "getGrantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a .NET string and frees its local
				// reference. A null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern, for getRenewableFrom.
		/// </summary>
		static Delegate? cb_getRenewableFrom;
#pragma warning disable 0169
		static Delegate GetGetRenewableFromHandler ()
		{
			if (cb_getRenewableFrom == null)
				cb_getRenewableFrom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRenewableFrom);
			return cb_getRenewableFrom;
		}

		static IntPtr n_GetRenewableFrom (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<KeyDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RenewableFrom);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date? RenewableFrom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']/method[@name='getRenewableFrom' and count(parameter)=0]"
			[Register ("getRenewableFrom", "()Ljava/util/Date;", "GetGetRenewableFromHandler")]
			get {
				const string __id = "getRenewableFrom.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper owns the returned local reference, and a null Java Date comes back
				// as null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern, for getValidBefore.
		/// </summary>
		static Delegate? cb_getValidBefore;
#pragma warning disable 0169
		static Delegate GetGetValidBeforeHandler ()
		{
			if (cb_getValidBefore == null)
				cb_getValidBefore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidBefore);
			return cb_getValidBefore;
		}

		static IntPtr n_GetValidBefore (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the value of the virtual ValidBefore property, possibly overridden in C#, as
			// a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<KeyDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ValidBefore);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date? ValidBefore {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='KeyDetails']/method[@name='getValidBefore' and count(parameter)=0]"
			[Register ("getValidBefore", "()Ljava/util/Date;", "GetGetValidBeforeHandler")]
			get {
				const string __id = "getValidBefore.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Date and takes ownership of its local reference; a null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member table for the KeyDetails Java class. It caches the constructor and all six getter
		/// IDs under their "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/model/KeyDetails", typeof (KeyDetails));
	}
}
