/*
 * Wraps a Java object that implements net.selvofen.mc.ble.GenericScanResult so managed code can
 * read its address, RSSI and advertising bytes. It works like the characteristic wrapper. The
 * constructor validates the handle and keeps a global reference to the object's runtime class, and
 * each getter caches its method ID on first use. The n_ methods serve Java callers of a managed
 * implementation, converting strings and byte arrays into Java objects.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Net.Selvofen.MC.Ble
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@name='GenericScanResult']"
	[Register ("net/selvofen/mc/ble/GenericScanResult", DoNotGenerateAcw=true)]
	internal class IGenericScanResultInvoker : global::Java.Lang.Object, IGenericScanResult {

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IGenericScanResult? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGenericScanResult> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException, naming the actual Java class, when the object does
			// not implement GenericScanResult.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.ble.GenericScanResult"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGenericScanResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one because it must outlive this
			// JNI frame. Dispose releases it.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getAddress;
#pragma warning disable 0169
		static Delegate GetGetAddressHandler ()
		{
			if (cb_getAddress == null)
				cb_getAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAddress);
			return cb_getAddress;
		}

		static IntPtr n_GetAddress (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.Address;
			// Converts the managed address to a new Java string returned as a local reference.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_getRssi;
#pragma warning disable 0169
		static Delegate GetGetRssiHandler ()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRssi);
			return cb_getRssi;
		}

		static int n_GetRssi (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Rssi;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_getAdvertisingData;
#pragma warning disable 0169
		static Delegate GetGetAdvertisingDataHandler ()
		{
			if (cb_getAdvertisingData == null)
				cb_getAdvertisingData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdvertisingData);
			return cb_getAdvertisingData;
		}

		static IntPtr n_GetAdvertisingData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? __ret = __this.GetAdvertisingData ();
			// Copies the managed advertising bytes into a new Java byte[] for the Java caller.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getAddress;

		public string? Address {
			get {
				if (id_getAddress == IntPtr.Zero)
					id_getAddress = JNIEnv.GetMethodID (class_ref, "getAddress", "()Ljava/lang/String;");
				// The method ID is resolved once per invoker on the concrete class.
				// TransferLocalRef frees the returned string reference after conversion.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAddress), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getRssi;

		public int Rssi {
			get {
				if (id_getRssi == IntPtr.Zero)
					id_getRssi = JNIEnv.GetMethodID (class_ref, "getRssi", "()I");
				// CallIntMethod returns the Java int directly, so no reference needs freeing.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getRssi);
			}
		}

		IntPtr id_getAdvertisingData;

		public byte[]? GetAdvertisingData ()
		{
			if (id_getAdvertisingData == IntPtr.Zero)
				id_getAdvertisingData = JNIEnv.GetMethodID (class_ref, "getAdvertisingData", "()[B");
			// The Java byte[] is copied into a managed array, and its local reference is released
			// by the TransferLocalRef ownership.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdvertisingData), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Registry keyed by the Java interface name, and the source of java_class_ref and
		/// ThresholdType.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/GenericScanResult", typeof (IGenericScanResultInvoker));
	}

}
