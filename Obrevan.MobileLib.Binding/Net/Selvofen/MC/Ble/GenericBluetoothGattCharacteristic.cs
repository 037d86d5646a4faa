/*
 * Lets managed code use a Java object that implements
 * net.selvofen.mc.ble.GenericBluetoothGattCharacteristic: read its properties, UUID and value, and
 * set its value and write type over JNI. The constructor first checks the handle's type, then
 * keeps a global reference to the object's runtime class. Each member looks up its JNI method ID
 * on that class the first time it runs and caches it in a field. Dispose frees the global
 * reference. The static n_ methods work the other way: when Java calls a managed implementation,
 * they find the managed peer and convert its results into JNI values.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Net.Selvofen.MC.Ble
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@name='GenericBluetoothGattCharacteristic']"
	[Register ("net/selvofen/mc/ble/GenericBluetoothGattCharacteristic", DoNotGenerateAcw=true)]
	internal class IGenericBluetoothGattCharacteristicInvoker : global::Java.Lang.Object, IGenericBluetoothGattCharacteristic {

		/// <summary>
		/// This is the interface's class from the peer-members registry and is used only by
		/// Validate, whereas class_ref is the concrete class of the wrapped object.
		/// </summary>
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

		public static IGenericBluetoothGattCharacteristic? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGenericBluetoothGattCharacteristic> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the interface, so a wrongly typed
			// handle fails here with InvalidCastException rather than on a later method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.selvofen.mc.ble.GenericBluetoothGattCharacteristic"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference made in the constructor, and zeroing it afterwards
			// stops a second Dispose from deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGenericBluetoothGattCharacteristicInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference kept for the invoker's lifetime, and the
			// local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getProperties;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler ()
		{
			// The marshaling delegate is created once and stored in a static field, so every later
			// registration reuses the same delegate.
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetProperties);
			return cb_getProperties;
		}

		static int n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller, and the managed
			// wrapper must not release it.
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Properties;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_getUuid;
#pragma warning disable 0169
		static Delegate GetGetUuidHandler ()
		{
			if (cb_getUuid == null)
				cb_getUuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUuid);
			return cb_getUuid;
		}

		static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.Uuid;
			// NewString turns the managed string into a new Java string returned to the caller as
			// a local reference.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
			return cb_getValue;
		}

		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? __ret = __this.GetValue ();
			// NewArray copies the managed bytes into a new Java byte[] that is handed back as the
			// result.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getProperties;

		public int Properties {
			get {
				// A zero field means the ID is not resolved yet. After the first lookup, every
				// call reuses the cached ID.
				if (id_getProperties == IntPtr.Zero)
					id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getProperties);
			}
		}

		IntPtr id_getUuid;

		public string? Uuid {
			get {
				if (id_getUuid == IntPtr.Zero)
					id_getUuid = JNIEnv.GetMethodID (class_ref, "getUuid", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the local reference returned by the call
				// once it has been converted to a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUuid), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getValue;

		public byte[]? GetValue ()
		{
			if (id_getValue == IntPtr.Zero)
				id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()[B");
			// GetArray copies the returned Java byte[] into a managed byte array and, under
			// TransferLocalRef, releases the local reference.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getValue), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_setValue_arrayB;
#pragma warning disable 0169
		static Delegate GetSetValue_arrayBHandler ()
		{
			if (cb_setValue_arrayB == null)
				cb_setValue_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetValue_arrayB);
			return cb_setValue_arrayB;
		}

		static void n_SetValue_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java argument into a managed array. The Java caller keeps ownership of
			// native_p0, hence DoNotTransfer.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetValue (p0!);
			// After the managed SetValue runs, the array's contents are written back into the
			// caller's Java array, so changes made in place are visible on the Java side.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_setValue_arrayB;

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@name='GenericBluetoothGattCharacteristic']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		public unsafe void SetValue (byte[]? p0)
		{
			if (id_setValue_arrayB == IntPtr.Zero)
				id_setValue_arrayB = JNIEnv.GetMethodID (class_ref, "setValue", "([B)V");
			// The managed bytes are copied into a new Java array for the call, because JNI cannot
			// pass the managed array directly.
			IntPtr native_p0 = JNIEnv.NewArray ((byte[]?) p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setValue_arrayB, __args);
			if (p0 != null) {
				// Copies the Java array back into p0 so changes made in place by the Java
				// implementation reach the caller, then frees the temporary local reference. A
				// null p0 skips both steps.
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setWriteType_Z;
#pragma warning disable 0169
		static Delegate GetSetWriteType_ZHandler ()
		{
			if (cb_setWriteType_Z == null)
				cb_setWriteType_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWriteType_Z);
			return cb_setWriteType_Z;
		}

		static void n_SetWriteType_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetWriteType (p0);
		}
#pragma warning restore 0169

		IntPtr id_setWriteType_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/interface[@name='GenericBluetoothGattCharacteristic']/method[@name='setWriteType' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetWriteType (bool p0)
		{
			if (id_setWriteType_Z == IntPtr.Zero)
				id_setWriteType_Z = JNIEnv.GetMethodID (class_ref, "setWriteType", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool is stored as a JNI boolean to match the "(Z)V" signature looked up above.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setWriteType_Z, __args);
		}

		/// <summary>
		/// This registry is keyed by the Java interface name, and java_class_ref and ThresholdType
		/// both come from it.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/GenericBluetoothGattCharacteristic", typeof (IGenericBluetoothGattCharacteristicInvoker));
	}

}
