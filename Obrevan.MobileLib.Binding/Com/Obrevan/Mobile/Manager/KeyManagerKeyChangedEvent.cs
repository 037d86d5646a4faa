/*
 * Binds the Java nested class KeyManager$KeyChangedEvent, which carries a change type and three
 * identifiers. The public constructor creates a matching Java object from the managed arguments.
 * The virtual getters read values back by calling Java through _members, using ids of the form
 * "name.signature". Each getter is paired with a static handler and an n_ callback named in its
 * Register attribute. Through these, Java calls on the object reach the managed property,
 * including any override in a managed subclass.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedEvent']"
	[Register ("com/obrevan/mobile/manager/KeyManager$KeyChangedEvent", DoNotGenerateAcw=true)]
	public class KeyManagerKeyChangedEvent : global::Java.Lang.Object {
		/// <summary>
		/// All Java calls and object creation in this class go through these peer members, which
		/// are keyed to the nested class name with its $ separator.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/manager/KeyManager$KeyChangedEvent", typeof (KeyManagerKeyChangedEvent));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike the interface invokers, this reports the declared Java class rather than a
			// per-instance runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; the handle and its ownership mode are
		/// passed straight to the base class.
		/// </summary>
		protected KeyManagerKeyChangedEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedEvent']/constructor[@name='KeyManager.KeyChangedEvent' and count(parameter)=4 and parameter[1][@type='com.obrevan.mobile.manager.KeyManager.KeyChangedType'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe KeyManagerKeyChangedEvent (Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType changedType, string? userId, string? physicalLockId, string? grantId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached when the Java object exists, so construction stops here
			// instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_physicalLockId = JNIEnv.NewString (physicalLockId);
			IntPtr native_grantId = JNIEnv.NewString (grantId);
			const string __id = "(Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null changedType is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((changedType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) changedType).Handle);
				__args [1] = new JniArgumentValue (native_userId);
				__args [2] = new JniArgumentValue (native_physicalLockId);
				__args [3] = new JniArgumentValue (native_grantId);
				// StartCreateInstance receives the runtime type of this, so a managed subclass is
				// matched to its own Java class rather than always to this one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The new object's local reference is handed to this wrapper before construction
				// is finished.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and argument buffer once the
				// handle is in place.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// These deletes sit in finally, so the three string references are released even
				// if object creation throws.
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_physicalLockId);
				JNIEnv.DeleteLocalRef (native_grantId);
				// Keeps the changedType wrapper reachable until Java has finished using the handle
				// taken from it.
				GC.KeepAlive (changedType);
			}
		}

		static Delegate? cb_getChangedType;

		/// <summary>
		/// Connector named in the ChangedType getter's Register attribute; the delegate is created
		/// on first request and reused.
		/// </summary>
		static Delegate GetGetChangedTypeHandler ()
		{
			if (cb_getChangedType is null)
				cb_getChangedType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChangedType);
			return cb_getChangedType;
		}

		/// <summary>
		/// Java reaches the managed ChangedType here, so a subclass override answers Java callers;
		/// the enum wrapper goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetChangedType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<KeyManagerKeyChangedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ChangedType);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedEvent']/method[@name='getChangedType' and count(parameter)=0]"
		public virtual unsafe global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType? ChangedType {
			// This Register attribute links the Java getter, its signature and the handler method,
			// so that an override of ChangedType can be bound to it.
			[Register ("getChangedType", "()Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;", "GetGetChangedTypeHandler")]
			get {
				// The "name.signature" id is how InstanceMethods finds the Java method; it must
				// match the signature in the Register attribute.
				const string __id = "getChangedType.()Lcom/obrevan/mobile/manager/KeyManager$KeyChangedType;";
				// InvokeVirtualObjectMethod dispatches on the Java object, and the returned local
				// reference is handed to the enum wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedType> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getGrantId;

		static Delegate GetGetGrantIdHandler ()
		{
			if (cb_getGrantId is null)
				cb_getGrantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGrantId);
			return cb_getGrantId;
		}

		static IntPtr n_GetGrantId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<KeyManagerKeyChangedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed GrantId to Java as a new string local reference.
			return JNIEnv.NewString (__this.GrantId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedEvent']/method[@name='getGrantId' and count(parameter)=0]"
		public virtual unsafe string? GrantId {
			[Register ("getGrantId", "()Ljava/lang/String;", "GetGetGrantIdHandler")]
			get {
				const string __id = "getGrantId.()Ljava/lang/String;";
				// The Java string is converted and its local reference freed in a single step.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getLockId;

		/// <summary>
		/// The handler and callback carry Obsolete so that they match the LockId property they
		/// serve.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetLockIdHandler ()
		{
			if (cb_getLockId is null)
				cb_getLockId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLockId);
			return cb_getLockId;
		}

		[global::System.Obsolete]
		static IntPtr n_GetLockId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<KeyManagerKeyChangedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LockId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedEvent']/method[@name='getLockId' and count(parameter)=0]"
		[Obsolete (@"deprecated")]
		public virtual unsafe string? LockId {
			[Register ("getLockId", "()Ljava/lang/String;", "GetGetLockIdHandler")]
			get {
				const string __id = "getLockId.()Ljava/lang/String;";
				// Read the same way as the other string getters, through a virtual call whose
				// result reference is released by GetString.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPhysicalLockId;

		static Delegate GetGetPhysicalLockIdHandler ()
		{
			if (cb_getPhysicalLockId is null)
				cb_getPhysicalLockId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhysicalLockId);
			return cb_getPhysicalLockId;
		}

		/// <summary>
		/// Callback for Java reading PhysicalLockId from a managed object; it follows the same
		/// pattern as GrantId.
		/// </summary>
		static IntPtr n_GetPhysicalLockId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<KeyManagerKeyChangedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PhysicalLockId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedEvent']/method[@name='getPhysicalLockId' and count(parameter)=0]"
		public virtual unsafe string? PhysicalLockId {
			[Register ("getPhysicalLockId", "()Ljava/lang/String;", "GetGetPhysicalLockIdHandler")]
			get {
				const string __id = "getPhysicalLockId.()Ljava/lang/String;";
				// Gets the value from Java each time it is read; nothing is cached on the managed
				// side.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getUserId;

		static Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId is null)
				cb_getUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserId);
			return cb_getUserId;
		}

		/// <summary>
		/// Callback for Java reading UserId; the managed string goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<KeyManagerKeyChangedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UserId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='KeyManager.KeyChangedEvent']/method[@name='getUserId' and count(parameter)=0]"
		public virtual unsafe string? UserId {
			[Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				// Like the other getters, this looks the method up through the "name.signature" id
				// in _members.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
