/*
 * Exposes a Java key manager class to .NET through JNI, covering key lookup, deletion and soft
 * expiry, crypt artifacts by device, mobile or cache, push packages, and lock types read from byte
 * arrays. Calls made from .NET go through the wrapper methods: they turn arguments into JNI
 * references, pack them into a stack array and invoke the Java method through the static _members
 * table using a name-and-signature id. The result is then wrapped as a .NET object and the local
 * references are freed in a finally block. Calls made from Java into a .NET subclass take the
 * reverse path through the static n_ callbacks, which find the managed peer, convert the arguments
 * and call the virtual member. Each callback is reached through a lazily cached delegate that its
 * handler method hands to the runtime; that handler method is the one named in the member's
 * Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.manager']/class[@name='KeyManagerImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/KeyManagerImpl", DoNotGenerateAcw=true)]
	public class KeyManagerImpl : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, read from _members. Because _members is a static readonly
		/// field, it is set during type initialization, before this getter can first run.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the single static _members table, so instances of this class share its cached
		/// class and method lookups rather than each resolving them again.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the declaring Java class itself, taken from the same table; ThresholdType below
		/// does the same for the managed side. This lets the runtime compare an instance's actual
		/// type with the type that declares these methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass: the managed type registered with _members,
		/// which is KeyManagerImpl.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given JNI reference or leaves it with the caller. This is the only constructor
		/// declared, so instances come from wrapping Java objects or from subclasses calling it.
		/// </summary>
		protected KeyManagerImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate; it stays null until the handler method below first runs and is
		/// then reused.
		/// </summary>
		static Delegate cb_getKeyUpdateObservable;
		/// <summary>
		/// Named in the getter's Register attribute, so the runtime asks for it when it registers
		/// native methods for a .NET subclass. The first call builds the delegate through
		/// JNINativeWrapper.CreateDelegate and stores it; later calls return the stored one.
		/// </summary>
		static Delegate GetGetKeyUpdateObservableHandler ()
		{
			if (cb_getKeyUpdateObservable == null)
				cb_getKeyUpdateObservable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyUpdateObservable);
			return cb_getKeyUpdateObservable;
		}

		/// <summary>
		/// Java reaches this when getKeyUpdateObservable runs on an object backed by a .NET
		/// subclass. It finds the managed peer with DoNotTransfer, because the JNI caller owns
		/// native__this, reads the virtual property and returns a new local reference as the Java
		/// result.
		/// </summary>
		static IntPtr n_GetKeyUpdateObservable (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).KeyUpdateObservable);
		}

		/// <summary>
		/// Because this property is virtual, a .NET subclass can override it and the callback above
		/// will route Java calls to that override.
		/// </summary>
		public virtual unsafe global::Com.Obrevan.Mobile.Utils.IObservable KeyUpdateObservable {
			[global::Android.Runtime.Register ("getKeyUpdateObservable", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetKeyUpdateObservableHandler")]
			get {
				// The id joins the Java method name with its JNI signature; _members resolves it
				// to a method ID and caches it, so a typo here fails the lookup at call time.
				const string __id = "getKeyUpdateObservable.()Lcom/obrevan/mobile/utils/Observable;";
				// The getter takes no arguments, so a null argument pointer is passed. The virtual
				// invoke calls the Java implementation directly when this is a .NET subclass
				// calling the base, instead of dispatching back into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the new wrapper, so there
				// is nothing left for this getter to delete.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObservable> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_deleteCryptArtifactsForDevice_Ljava_lang_String_;
		static Delegate GetDeleteCryptArtifactsForDevice_Ljava_lang_String_Handler ()
		{
			if (cb_deleteCryptArtifactsForDevice_Ljava_lang_String_ == null)
				cb_deleteCryptArtifactsForDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteCryptArtifactsForDevice_Ljava_lang_String_);
			return cb_deleteCryptArtifactsForDevice_Ljava_lang_String_;
		}

		/// <summary>
		/// The lockId string is copied into a .NET string before the virtual call; the Java
		/// reference is not released here because JNI owns it for the length of the callback.
		/// </summary>
		static void n_DeleteCryptArtifactsForDevice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DeleteCryptArtifactsForDevice (lockId);
		}

		[global::Android.Runtime.Register ("deleteCryptArtifactsForDevice", "(Ljava/lang/String;)V", "GetDeleteCryptArtifactsForDevice_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteCryptArtifactsForDevice (string? lockId)
		{
			const string __id = "deleteCryptArtifactsForDevice.(Ljava/lang/String;)V";

			// NewString creates a local reference that this method owns. The finally block deletes
			// it even if the Java call throws, so repeated calls do not fill the JNI local
			// reference table.
			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			try {
				// There is one slot per Java parameter, filled in signature order; the stack
				// allocation lives only for this call, and the Java side does not keep the array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lockId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
			}
		}

		static Delegate cb_deleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetDeleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_deleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_deleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DeleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_deleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The three strings are converted in the Java signature's order, mobileId, lockId and
		/// mobileKeyId. The bool returned by the override passes back to Java as the method's
		/// boolean result.
		/// </summary>
		static bool n_DeleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mobileId, IntPtr native_lockId, IntPtr native_mobileKeyId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mobileKeyId = global::Android.Runtime.JNIEnv.GetString (native_mobileKeyId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteKey (mobileId, lockId, mobileKeyId);
			return __ret;
		}

		[global::Android.Runtime.Register ("deleteKey", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetDeleteKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteKey (string? mobileId, string? lockId, string? mobileKeyId)
		{
			const string __id = "deleteKey.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z";

			// Example: DeleteKey("m", "l", "k") creates three local references and puts them at
			// slots 0, 1 and 2. It gets the Java boolean back as a bool, and the finally block
			// deletes all three references whether the call returned or threw.
			IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (mobileId);
			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			IntPtr native_mobileKeyId = global::Android.Runtime.JNIEnv.NewString (mobileKeyId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_mobileId);
				__args [1] = new JniArgumentValue (native_lockId);
				__args [2] = new JniArgumentValue (native_mobileKeyId);
				// The boolean comes back as a plain value, so unlike the object-returning methods
				// there is no reference to wrap or free.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileKeyId);
			}
		}

		static Delegate cb_deletePushPackages_Ljava_lang_String_;
		static Delegate GetDeletePushPackages_Ljava_lang_String_Handler ()
		{
			if (cb_deletePushPackages_Ljava_lang_String_ == null)
				cb_deletePushPackages_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeletePushPackages_Ljava_lang_String_);
			return cb_deletePushPackages_Ljava_lang_String_;
		}

		/// <summary>
		/// This has the same shape as the device-artifact delete callback: one string argument, no
		/// result, with the work done by the virtual DeletePushPackages.
		/// </summary>
		static void n_DeletePushPackages_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DeletePushPackages (lockId);
		}

		[global::Android.Runtime.Register ("deletePushPackages", "(Ljava/lang/String;)V", "GetDeletePushPackages_Ljava_lang_String_Handler")]
		public virtual unsafe void DeletePushPackages (string? lockId)
		{
			const string __id = "deletePushPackages.(Ljava/lang/String;)V";

			// The single string argument is the only local reference made, and the finally block
			// releases it after the void call.
			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lockId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
			}
		}

		static Delegate cb_expireKeysSoftly;
		static Delegate GetExpireKeysSoftlyHandler ()
		{
			if (cb_expireKeysSoftly == null)
				cb_expireKeysSoftly = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExpireKeysSoftly);
			return cb_expireKeysSoftly;
		}

		/// <summary>
		/// With no arguments and no result, this callback only resolves the managed peer and calls
		/// the override.
		/// </summary>
		static void n_ExpireKeysSoftly (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ExpireKeysSoftly ();
		}

		[global::Android.Runtime.Register ("expireKeysSoftly", "()V", "GetExpireKeysSoftlyHandler")]
		public virtual unsafe void ExpireKeysSoftly ()
		{
			const string __id = "expireKeysSoftly.()V";

			// No parameters means no argument array and no local references to free; the Java
			// method is invoked with a null argument pointer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_getCryptArtifactsForDevice_Ljava_lang_String_;
		static Delegate GetGetCryptArtifactsForDevice_Ljava_lang_String_Handler ()
		{
			if (cb_getCryptArtifactsForDevice_Ljava_lang_String_ == null)
				cb_getCryptArtifactsForDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCryptArtifactsForDevice_Ljava_lang_String_);
			return cb_getCryptArtifactsForDevice_Ljava_lang_String_;
		}

		static IntPtr n_GetCryptArtifactsForDevice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The CryptArtifacts object from the override is turned into a new local reference
			// that becomes the Java return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetCryptArtifactsForDevice (lockId));
		}

		[global::Android.Runtime.Register ("getCryptArtifactsForDevice", "(Ljava/lang/String;)Lnet/selvofen/mc/model/CryptArtifacts;", "GetGetCryptArtifactsForDevice_Ljava_lang_String_Handler")]
		public virtual unsafe global::Net.Selvofen.MC.Model.CryptArtifacts GetCryptArtifactsForDevice (string? lockId)
		{
			const string __id = "getCryptArtifactsForDevice.(Ljava/lang/String;)Lnet/selvofen/mc/model/CryptArtifacts;";

			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned object is wrapped as a CryptArtifacts peer, which takes over the
				// local reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
			}
		}

		static Delegate cb_getCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetGetCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_);
			return cb_getCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_GetCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mobileId, IntPtr native_lockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mobileId = global::Android.Runtime.JNIEnv.GetString (native_mobileId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Arguments are passed to the override in the Java order, mobileId then lockId, and
			// the result goes back as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetCryptArtifactsForMobile (mobileId, lockId));
		}

		[global::Android.Runtime.Register ("getCryptArtifactsForMobile", "(Ljava/lang/String;Ljava/lang/String;)Lnet/selvofen/mc/model/CryptArtifacts;", "GetGetCryptArtifactsForMobile_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Net.Selvofen.MC.Model.CryptArtifacts GetCryptArtifactsForMobile (string? mobileId, string? lockId)
		{
			const string __id = "getCryptArtifactsForMobile.(Ljava/lang/String;Ljava/lang/String;)Lnet/selvofen/mc/model/CryptArtifacts;";

			// Both strings get their own local reference; the finally block deletes them in
			// creation order once the call has returned or thrown.
			IntPtr native_mobileId = global::Android.Runtime.JNIEnv.NewString (mobileId);
			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_mobileId);
				__args [1] = new JniArgumentValue (native_lockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mobileId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
			}
		}

		static Delegate cb_getCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_;
		static Delegate GetGetCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_Handler ()
		{
			if (cb_getCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_ == null)
				cb_getCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_);
			return cb_getCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_;
		}

		static IntPtr n_GetCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_user, IntPtr native_lockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The InternalUser argument is found or wrapped as a managed peer without taking over
			// Java's reference. The null-forgiving operator only affects nullable analysis and
			// performs no runtime check.
			global::Net.Selvofen.MC.Model.InternalUser user = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Model.InternalUser> (native_user, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetCryptArtifactsFromCache (user, lockId));
		}

		[global::Android.Runtime.Register ("getCryptArtifactsFromCache", "(Lnet/selvofen/mc/model/InternalUser;Ljava/lang/String;)Lnet/selvofen/mc/model/CryptArtifacts;", "GetGetCryptArtifactsFromCache_Lnet_selvofen_mc_model_InternalUser_Ljava_lang_String_Handler")]
		public virtual unsafe global::Net.Selvofen.MC.Model.CryptArtifacts GetCryptArtifactsFromCache (global::Net.Selvofen.MC.Model.InternalUser? user, string? lockId)
		{
			const string __id = "getCryptArtifactsFromCache.(Lnet/selvofen/mc/model/InternalUser;Ljava/lang/String;)Lnet/selvofen/mc/model/CryptArtifacts;";

			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A Java object argument passes its existing handle directly, or a null reference
				// when user is null. No local reference is made for it, so only lockId is deleted
				// below.
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				__args [1] = new JniArgumentValue (native_lockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.CryptArtifacts> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
				// Keeps the user wrapper reachable until the Java call returns. Only its raw
				// handle went into the argument array, and the wrapper could otherwise be
				// collected mid-call.
				GC.KeepAlive (user);
			}
		}

		static Delegate cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetGetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_getLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_GetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_grantId, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string userId = global::Android.Runtime.JNIEnv.GetString (native_userId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string grantId = global::Android.Runtime.JNIEnv.GetString (native_grantId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string physicalLockId = global::Android.Runtime.JNIEnv.GetString (native_physicalLockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The userId, grantId and physicalLockId strings keep the signature order when they
			// reach the override, and the KeyDetails result is returned as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetLocalKey (userId, grantId, physicalLockId));
		}

		[global::Android.Runtime.Register ("getLocalKey", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/obrevan/mobile/model/KeyDetails;", "GetGetLocalKey_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Obrevan.Mobile.Model.KeyDetails GetLocalKey (string? userId, string? grantId, string? physicalLockId)
		{
			const string __id = "getLocalKey.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/obrevan/mobile/model/KeyDetails;";

			// Example: GetLocalKey("u", "g", "p") fills slots 0, 1 and 2 with those three
			// references, wraps the returned KeyDetails, and then deletes all three references.
			IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
			IntPtr native_grantId = global::Android.Runtime.JNIEnv.NewString (grantId);
			IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewString (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_grantId);
				__args [2] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.KeyDetails> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_grantId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
			}
		}

		static Delegate cb_getLocalKeys_Ljava_lang_String_;
		static Delegate GetGetLocalKeys_Ljava_lang_String_Handler ()
		{
			if (cb_getLocalKeys_Ljava_lang_String_ == null)
				cb_getLocalKeys_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLocalKeys_Ljava_lang_String_);
			return cb_getLocalKeys_Ljava_lang_String_;
		}

		static IntPtr n_GetLocalKeys_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string userId = global::Android.Runtime.JNIEnv.GetString (native_userId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed list returned by the override is converted to a Java List through
			// JavaList<KeyDetails>, yielding the local reference that Java receives.
			return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.KeyDetails>.ToLocalJniHandle (__this.GetLocalKeys (userId));
		}

		[global::Android.Runtime.Register ("getLocalKeys", "(Ljava/lang/String;)Ljava/util/List;", "GetGetLocalKeys_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Model.KeyDetails>? GetLocalKeys (string? userId)
		{
			const string __id = "getLocalKeys.(Ljava/lang/String;)Ljava/util/List;";

			IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned java.util.List is wrapped as a managed IList<KeyDetails> through
				// JavaList, which takes over the local reference; the declared return type allows
				// null.
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Model.KeyDetails>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		static Delegate cb_getLockTypeFromKeyGrant_arrayB;
		static Delegate GetGetLockTypeFromKeyGrant_arrayBHandler ()
		{
			if (cb_getLockTypeFromKeyGrant_arrayB == null)
				cb_getLockTypeFromKeyGrant_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLockTypeFromKeyGrant_arrayB);
			return cb_getLockTypeFromKeyGrant_arrayB;
		}

		static IntPtr n_GetLockTypeFromKeyGrant_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed byte array from the Java one, or null when Java passed
			// null. After the override runs, CopyArray writes the managed bytes back, so any
			// change the override made reaches the Java caller's array.
			byte[]? physicalLockId = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_physicalLockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is converted before the copy-back, so the returned LockType reflects the
			// bytes as the override left them.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetLockTypeFromKeyGrant (physicalLockId));
			if (physicalLockId != null)
				global::Android.Runtime.JNIEnv.CopyArray (physicalLockId, native_physicalLockId);
			return __ret;
		}

		[global::Android.Runtime.Register ("getLockTypeFromKeyGrant", "([B)Lcom/obrevan/mobile/model/LockType;", "GetGetLockTypeFromKeyGrant_arrayBHandler")]
		public virtual unsafe global::Com.Obrevan.Mobile.Model.LockType GetLockTypeFromKeyGrant (byte[]? physicalLockId)
		{
			const string __id = "getLockTypeFromKeyGrant.([B)Lcom/obrevan/mobile/model/LockType;";

			// NewArray copies the managed bytes into a new Java array. The finally block copies
			// them back, so a change made by Java is seen by the caller: if Java sets element 0 to
			// 1, physicalLockId[0] is 1 after return.
			IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewArray (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.LockType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and the release run only for a non-null array, since without one
				// there is no Java array to copy from or delete.
				if (physicalLockId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_physicalLockId, physicalLockId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
				}
				// Keeps the managed array reachable until the copy-back above has finished.
				GC.KeepAlive (physicalLockId);
			}
		}

		static Delegate cb_getLockTypeIdFromKeyGrants_arrayB;
		static Delegate GetGetLockTypeIdFromKeyGrants_arrayBHandler ()
		{
			if (cb_getLockTypeIdFromKeyGrants_arrayB == null)
				cb_getLockTypeIdFromKeyGrants_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLockTypeIdFromKeyGrants_arrayB);
			return cb_getLockTypeIdFromKeyGrants_arrayB;
		}

		static IntPtr n_GetLockTypeIdFromKeyGrants_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_physicalLockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[]? physicalLockId = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_physicalLockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Unlike the LockType callback, the override returns a .NET string, which NewString
			// turns into the Java string handed back as the result.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetLockTypeIdFromKeyGrants (physicalLockId));
			if (physicalLockId != null)
				global::Android.Runtime.JNIEnv.CopyArray (physicalLockId, native_physicalLockId);
			return __ret;
		}

		[global::Android.Runtime.Register ("getLockTypeIdFromKeyGrants", "([B)Ljava/lang/String;", "GetGetLockTypeIdFromKeyGrants_arrayBHandler")]
		public virtual unsafe string? GetLockTypeIdFromKeyGrants (byte[]? physicalLockId)
		{
			const string __id = "getLockTypeIdFromKeyGrants.([B)Ljava/lang/String;";

			// The Java array is a separate copy, so the copy-back in the finally block is what
			// makes Java's writes visible in the caller's array.
			IntPtr native_physicalLockId = global::Android.Runtime.JNIEnv.NewArray (physicalLockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_physicalLockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString converts the returned Java string and takes over its local reference
				// through TransferLocalRef; the declared return type allows null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// As in GetLockTypeFromKeyGrant, the copy-back happens before the array reference
				// is deleted, because the copy needs the Java array to still be valid.
				if (physicalLockId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_physicalLockId, physicalLockId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_physicalLockId);
				}
				GC.KeepAlive (physicalLockId);
			}
		}

		static Delegate cb_getPushPackages_Ljava_lang_String_;
		static Delegate GetGetPushPackages_Ljava_lang_String_Handler ()
		{
			if (cb_getPushPackages_Ljava_lang_String_ == null)
				cb_getPushPackages_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPushPackages_Ljava_lang_String_);
			return cb_getPushPackages_Ljava_lang_String_;
		}

		static IntPtr n_GetPushPackages_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockId)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The override's list of PushPackage items is converted to a Java List through
			// JavaList<PushPackage> and returned as a local reference.
			return global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Model.PushPackage>.ToLocalJniHandle (__this.GetPushPackages (lockId));
		}

		[global::Android.Runtime.Register ("getPushPackages", "(Ljava/lang/String;)Ljava/util/List;", "GetGetPushPackages_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Net.Selvofen.MC.Model.PushPackage>? GetPushPackages (string? lockId)
		{
			const string __id = "getPushPackages.(Ljava/lang/String;)Ljava/util/List;";

			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lockId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java list is wrapped as a managed IList<PushPackage>, which takes over the
				// returned local reference.
				return global::Android.Runtime.JavaList<global::Net.Selvofen.MC.Model.PushPackage>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
			}
		}

		static Delegate cb_saveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_;
		static Delegate GetSaveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_Handler ()
		{
			if (cb_saveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_ == null)
				cb_saveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SaveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_);
			return cb_saveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_;
		}

		static void n_SaveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockId, IntPtr native_cryptArtifacts)
		{
			global::Net.Selvofen.MC.Manager.KeyManagerImpl __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Manager.KeyManagerImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string lockId = global::Android.Runtime.JNIEnv.GetString (native_lockId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The CryptArtifacts argument is found or wrapped as a managed peer without taking
			// Java's reference, then passed after lockId as in the Java signature.
			global::Net.Selvofen.MC.Model.CryptArtifacts cryptArtifacts = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Model.CryptArtifacts> (native_cryptArtifacts, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SaveCryptArtifactsForDevice (lockId, cryptArtifacts);
		}

		[global::Android.Runtime.Register ("saveCryptArtifactsForDevice", "(Ljava/lang/String;Lnet/selvofen/mc/model/CryptArtifacts;)V", "GetSaveCryptArtifactsForDevice_Ljava_lang_String_Lnet_selvofen_mc_model_CryptArtifacts_Handler")]
		public virtual unsafe void SaveCryptArtifactsForDevice (string? lockId, global::Net.Selvofen.MC.Model.CryptArtifacts? cryptArtifacts)
		{
			const string __id = "saveCryptArtifactsForDevice.(Ljava/lang/String;Lnet/selvofen/mc/model/CryptArtifacts;)V";

			IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewString (lockId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_lockId);
				// The artifacts object goes in as its own handle, or a null reference when
				// cryptArtifacts is null, so only the lockId reference needs deleting.
				__args [1] = new JniArgumentValue ((cryptArtifacts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cryptArtifacts).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lockId);
				// Keeps the artifacts wrapper alive until the void call has returned, since Java
				// received only its raw handle.
				GC.KeepAlive (cryptArtifacts);
			}
		}

		/// <summary>
		/// This table stands behind every call in this class. It is built from the Java class name
		/// and this managed type, and it caches the class reference and the method IDs resolved
		/// from the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/KeyManagerImpl", typeof (KeyManagerImpl));
	}
}
