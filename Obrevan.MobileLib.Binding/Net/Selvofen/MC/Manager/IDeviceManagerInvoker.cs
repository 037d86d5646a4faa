/*
 * Wraps a Java object that implements the device-information interface so managed code can read
 * its properties through JNI, and lets Java call back into a managed implementation of the same
 * interface. The constructor rejects handles of the wrong class and keeps a global reference to
 * the object's runtime class. Each property getter looks up its Java method ID against that
 * reference on first use, caches it per instance, and converts the result. Each static n_ method
 * runs the other way: it finds the managed peer for a Java this pointer and returns the property
 * as a JNI value. Each Get...Handler builds and caches the delegate that registers one such
 * callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Net.Selvofen.MC.Manager {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']"
	[global::Android.Runtime.Register ("net/selvofen/mc/manager/DeviceManager", DoNotGenerateAcw=true)]
	internal class IDeviceManagerInvoker : global::Java.Lang.Object, global::Net.Selvofen.MC.Manager.IDeviceManager {
		/// <summary>
		/// Peer-member table keyed by the interface's Java name; it is shared by all instances and
		/// supplies the java_class_ref that Validate uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/manager/DeviceManager", typeof (IDeviceManagerInvoker));

		/// <summary>
		/// Class reference of the interface itself, owned by the peer-member table, so nothing here
		/// frees it, unlike the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class_ref, which is the wrapped object's runtime class, rather
		/// than the interface class held in java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, set in the constructor and released in
		/// Dispose; every getter looks up its method ID against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited GetObject so it returns the interface type; the transfer value
		/// decides whether the wrapper takes over the handle.
		/// </summary>
		public static new IDeviceManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDeviceManager> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java class throws
		/// InvalidCastException before any wrapper adopts it; for a java.lang.String handle the
		/// message names java.lang.String and the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.manager.DeviceManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a repeated Dispose skip it, so the global reference
			// is freed at most once before the base releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDeviceManagerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only for the current JNI
			// frame. It is promoted to a global one that lives as long as this wrapper, and the
			// local one is dropped at once to free its slot.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created on first request and reused for every later registration of the getClientInfo
		/// callback.
		/// </summary>
		static Delegate cb_getClientInfo;
		static Delegate GetGetClientInfoHandler ()
		{
			if (cb_getClientInfo == null)
				cb_getClientInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientInfo);
			return cb_getClientInfo;
		}

		static IntPtr n_GetClientInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; the call only finds
			// or creates the managed peer.
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the managed ClientInfo's Java object for the Java
			// caller to receive.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ClientInfo);
		}

		/// <summary>
		/// Zero until the first read of ClientInfo; the cached ID then serves every later read on
		/// this instance.
		/// </summary>
		IntPtr id_getClientInfo;
		public global::Net.Selvofen.MC.Model.ClientInfo ClientInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='getClientInfo' and count(parameter)=0]"
			[Register ("getClientInfo", "()Lnet/selvofen/mc/model/ClientInfo;", "GetGetClientInfoHandler")]
			get {
				if (id_getClientInfo == IntPtr.Zero)
					id_getClientInfo = JNIEnv.GetMethodID (class_ref, "getClientInfo", "()Lnet/selvofen/mc/model/ClientInfo;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands it to the
				// managed wrapper, which deletes it, so repeated reads do not fill the local
				// reference table.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Model.ClientInfo> (JNIEnv.CallObjectMethod (Handle, id_getClientInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDeviceId;
		static Delegate GetGetDeviceIdHandler ()
		{
			if (cb_getDeviceId == null)
				cb_getDeviceId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceId);
			return cb_getDeviceId;
		}

		static IntPtr n_GetDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString builds a Java string from the managed DeviceId and returns it to the
			// caller as a local reference.
			return JNIEnv.NewString (__this.DeviceId);
		}

		IntPtr id_getDeviceId;
		public string DeviceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='getDeviceId' and count(parameter)=0]"
			[Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler")]
			get {
				if (id_getDeviceId == IntPtr.Zero)
					id_getDeviceId = JNIEnv.GetMethodID (class_ref, "getDeviceId", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed one, and TransferLocalRef makes
				// it delete the returned local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDeviceName;
		static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceName);
			return cb_getDeviceName;
		}

		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DeviceName);
		}

		IntPtr id_getDeviceName;
		public string DeviceName {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='getDeviceName' and count(parameter)=0]"
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				if (id_getDeviceName == IntPtr.Zero)
					id_getDeviceName = JNIEnv.GetMethodID (class_ref, "getDeviceName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isDeviceProtected;
		static Delegate GetIsDeviceProtectedHandler ()
		{
			if (cb_isDeviceProtected == null)
				cb_isDeviceProtected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDeviceProtected);
			return cb_isDeviceProtected;
		}

		static bool n_IsDeviceProtected (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Boolean results pass straight back to Java with no reference to create or release.
			return __this.IsDeviceProtected;
		}

		IntPtr id_isDeviceProtected;
		public bool IsDeviceProtected {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='isDeviceProtected' and count(parameter)=0]"
			[Register ("isDeviceProtected", "()Z", "GetIsDeviceProtectedHandler")]
			get {
				if (id_isDeviceProtected == IntPtr.Zero)
					id_isDeviceProtected = JNIEnv.GetMethodID (class_ref, "isDeviceProtected", "()Z");
				// CallBooleanMethod returns a primitive, so unlike the object getters there is no
				// local reference to release.
				return JNIEnv.CallBooleanMethod (Handle, id_isDeviceProtected);
			}
		}

		static Delegate cb_isInLockScreen;
		static Delegate GetIsInLockScreenHandler ()
		{
			if (cb_isInLockScreen == null)
				cb_isInLockScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInLockScreen);
			return cb_isInLockScreen;
		}

		static bool n_IsInLockScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsInLockScreen;
		}

		IntPtr id_isInLockScreen;
		public bool IsInLockScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='isInLockScreen' and count(parameter)=0]"
			[Register ("isInLockScreen", "()Z", "GetIsInLockScreenHandler")]
			get {
				if (id_isInLockScreen == IntPtr.Zero)
					id_isInLockScreen = JNIEnv.GetMethodID (class_ref, "isInLockScreen", "()Z");
				// Same primitive call path as IsDeviceProtected, with its own cached method ID.
				return JNIEnv.CallBooleanMethod (Handle, id_isInLockScreen);
			}
		}

		static Delegate cb_getLocale;
		static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocale);
			return cb_getLocale;
		}

		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Locale);
		}

		IntPtr id_getLocale;
		public string Locale {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='getLocale' and count(parameter)=0]"
			[Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
			get {
				if (id_getLocale == IntPtr.Zero)
					id_getLocale = JNIEnv.GetMethodID (class_ref, "getLocale", "()Ljava/lang/String;");
				// Locale comes back as a Java string and is converted and released like DeviceId.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLocale), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getOSBuildNumber;
		static Delegate GetGetOSBuildNumberHandler ()
		{
			if (cb_getOSBuildNumber == null)
				cb_getOSBuildNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOSBuildNumber);
			return cb_getOSBuildNumber;
		}

		static IntPtr n_GetOSBuildNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OSBuildNumber);
		}

		IntPtr id_getOSBuildNumber;
		/// <summary>
		/// The casing differs from OsReleaseVersion below, and each property matches its own Java
		/// getter: getOSBuildNumber versus getOsReleaseVersion.
		/// </summary>
		public string OSBuildNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='getOSBuildNumber' and count(parameter)=0]"
			[Register ("getOSBuildNumber", "()Ljava/lang/String;", "GetGetOSBuildNumberHandler")]
			get {
				if (id_getOSBuildNumber == IntPtr.Zero)
					id_getOSBuildNumber = JNIEnv.GetMethodID (class_ref, "getOSBuildNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOSBuildNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getOsReleaseVersion;
		static Delegate GetGetOsReleaseVersionHandler ()
		{
			if (cb_getOsReleaseVersion == null)
				cb_getOsReleaseVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOsReleaseVersion);
			return cb_getOsReleaseVersion;
		}

		static IntPtr n_GetOsReleaseVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Selvofen.MC.Manager.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Manager.IDeviceManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OsReleaseVersion);
		}

		IntPtr id_getOsReleaseVersion;
		public string OsReleaseVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.manager']/interface[@name='DeviceManager']/method[@name='getOsReleaseVersion' and count(parameter)=0]"
			[Register ("getOsReleaseVersion", "()Ljava/lang/String;", "GetGetOsReleaseVersionHandler")]
			get {
				// This getter also caches its ID per instance, so a new wrapper for the same Java
				// object repeats the lookup once.
				if (id_getOsReleaseVersion == IntPtr.Zero)
					id_getOsReleaseVersion = JNIEnv.GetMethodID (class_ref, "getOsReleaseVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOsReleaseVersion), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

}

#pragma warning restore 1591
