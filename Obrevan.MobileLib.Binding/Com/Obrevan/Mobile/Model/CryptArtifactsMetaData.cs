/*
 * Wraps a Java object holding a lock id, two validity strings and a grant, so managed code can
 * create one and read its four values back through JNI. The constructor turns the managed
 * arguments into JNI references, creates the Java object, and then releases its temporary string
 * references. Each property getter calls the matching Java method through the shared `_members`
 * table and converts the returned local reference into a managed string or `GrantDto`. Each `n_`
 * callback works the other way: when Java calls a getter registered to a managed handler, the
 * callback finds the managed object and returns its property value as a JNI reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Net.Selvofen.MC.Model;
using System.ComponentModel;
using System.Diagnostics;
using Object = Java.Lang.Object;

namespace Com.Obrevan.Mobile.Model {
	/// <summary>
	/// Contains information about a crypt artifact's data
	/// </summary>
	[global::Android.Runtime.Register ("com/obrevan/mobile/model/CryptArtifactsMetaData", DoNotGenerateAcw=true)]
	public class CryptArtifactsMetaData : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the bound Java class. It comes from the same `_members` table that backs
		/// `ThresholdClass`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. `transfer` says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected CryptArtifactsMetaData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Looks up the Java class and its members by JNI name and signature. Every member call
		/// below goes through it, so the class path and each signature string must match the Java
		/// side exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/obrevan/mobile/model/CryptArtifactsMetaData", typeof (CryptArtifactsMetaData));

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lnet/selvofen/mc/model/GrantDto;)V", "")]
		public unsafe CryptArtifactsMetaData (string? lockId, string? validFrom, string? validBefore, global::Net.Selvofen.MC.Model.GrantDto? grant) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object already wraps a Java instance, so no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java strings are made before the try block, so the finally block deletes each
			// local reference whether or not creation throws.
			IntPtr native_lockId = JNIEnv.NewString (lockId);
			IntPtr native_validFrom = JNIEnv.NewString (validFrom);
			IntPtr native_validBefore = JNIEnv.NewString (validBefore);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_lockId);
				__args [1] = new JniArgumentValue (native_validFrom);
				__args [2] = new JniArgumentValue (native_validBefore);
				// A null grant is passed to Java as a null reference.
				__args [3] = new JniArgumentValue (grant == null ? IntPtr.Zero : ((global::Java.Lang.Object) grant).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lnet/selvofen/mc/model/GrantDto;)V", this.GetType (), __args);
				// The new local reference is handed to this wrapper, which takes ownership of it.
				// Creation is finished only after the handle is set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lnet/selvofen/mc/model/GrantDto;)V", this, __args);
			} finally {
				// Keeps `grant` reachable until the Java constructor has run, because only its raw
				// handle was passed in `__args`.
				global::System.GC.KeepAlive (grant);
				JNIEnv.DeleteLocalRef (native_lockId);
				JNIEnv.DeleteLocalRef (native_validFrom);
				JNIEnv.DeleteLocalRef (native_validBefore);
			}
		}

		static Delegate? cb_getGrant;
#pragma warning disable 0169
		static Delegate GetGetGrantHandler ()
		{
			// The delegate is built on first request and the same instance is returned afterwards.
			if (cb_getGrant == null)
				cb_getGrant = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGrant);
			return cb_getGrant;
		}

		static IntPtr n_GetGrant (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed object for the Java `this` without taking over the caller's
			// reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Model.CryptArtifactsMetaData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a local reference to the grant's Java object.
			return JNIEnv.ToLocalJniHandle (__this.Grant);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='CryptArtifactsMetaData']/method[@name='getGrant' and count(parameter)=0]"
		public virtual unsafe global::Net.Selvofen.MC.Model.GrantDto? Grant {
			[Register ("getGrant", "()Lnet/selvofen/mc/model/GrantDto;", "GetGetGrantHandler")]
			get {
				const string __id = "getGrant.()Lnet/selvofen/mc/model/GrantDto;";
				// Uses a virtual call, so an override of `getGrant` on the Java side is the one
				// that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned local reference while mapping it to a `GrantDto`
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.GrantDto> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getLockId;
#pragma warning disable 0169
		static Delegate GetGetLockIdHandler ()
		{
			if (cb_getLockId == null)
				cb_getLockId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLockId);
			return cb_getLockId;
		}

		static IntPtr n_GetLockId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Model.CryptArtifactsMetaData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed lock id into a new Java string for the Java caller.
			return JNIEnv.NewString (__this.LockId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='CryptArtifactsMetaData']/method[@name='getLockId' and count(parameter)=0]"
		public virtual unsafe string? LockId {
			[Register ("getLockId", "()Ljava/lang/String;", "GetGetLockIdHandler")]
			get {
				const string __id = "getLockId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reads the returned Java string into a managed string and takes ownership of the
				// local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getValidBefore;
#pragma warning disable 0169
		static Delegate GetGetValidBeforeHandler ()
		{
			if (cb_getValidBefore == null)
				cb_getValidBefore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValidBefore);
			return cb_getValidBefore;
		}

		static IntPtr n_GetValidBefore (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Model.CryptArtifactsMetaData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as `n_GetLockId`: the managed `ValidBefore` value goes back to Java as
			// a new Java string.
			return JNIEnv.NewString (__this.ValidBefore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='CryptArtifactsMetaData']/method[@name='getValidBefore' and count(parameter)=0]"
		public virtual unsafe string? ValidBefore {
			[Register ("getValidBefore", "()Ljava/lang/String;", "GetGetValidBeforeHandler")]
			get {
				const string __id = "getValidBefore.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the Java object's `validBefore` text as a managed string, taking
				// ownership of the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getValidFrom;
#pragma warning disable 0169
		static Delegate GetGetValidFromHandler ()
		{
			if (cb_getValidFrom == null)
				cb_getValidFrom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValidFrom);
			return cb_getValidFrom;
		}

		static IntPtr n_GetValidFrom (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Obrevan.Mobile.Model.CryptArtifactsMetaData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as `n_GetLockId`: the managed `ValidFrom` value goes back to Java as a
			// new Java string.
			return JNIEnv.NewString (__this.ValidFrom);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.model']/class[@name='CryptArtifactsMetaData']/method[@name='getValidFrom' and count(parameter)=0]"
		public virtual unsafe string? ValidFrom {
			[Register ("getValidFrom", "()Ljava/lang/String;", "GetGetValidFromHandler")]
			get {
				const string __id = "getValidFrom.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the Java object's `validFrom` text as a managed string, taking ownership
				// of the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
