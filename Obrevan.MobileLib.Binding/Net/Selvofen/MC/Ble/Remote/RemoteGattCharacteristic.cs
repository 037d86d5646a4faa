/*
 * Wraps a Java GATT characteristic that holds a UUID string, a byte-array value and an int
 * properties value, and exposes it to managed code as IGenericBluetoothGattCharacteristic. Reads
 * and writes go to Java through the static _members cache, while each n_ callback lets Java reach
 * a managed override of the matching member. Byte arrays cross in both directions through JNIEnv
 * helpers. After the constructor and SetValue hand an array to Java, the Java array's contents are
 * copied back into the caller's managed array. The setValue callback copies the managed array back
 * into the Java array after the override runs.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace Net.Selvofen.MC.Ble.Remote {
    [Register ("net/selvofen/mc/ble/remote/RemoteGattCharacteristic", DoNotGenerateAcw=true)]
    public partial class RemoteGattCharacteristic : global::Java.Lang.Object, global::Net.Selvofen.MC.Ble.IGenericBluetoothGattCharacteristic {

        /// <summary>
        /// JNI class handle for net/selvofen/mc/ble/remote/RemoteGattCharacteristic, taken from the
        /// shared peer-members cache.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gets the JniPeerMembers for this type.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>Constructs an instance of this type from a handle returned by the JNI.</summary>
        /// <param name="javaReference">A handle to a JNI object reference.</param>
        /// <param name="transfer">Controls how the JNI reference handle is managed.</param>
        protected RemoteGattCharacteristic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Matches the Java constructor taking a String, a byte[] and an int.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/String;[BI)V", "")]
        public unsafe RemoteGattCharacteristic (string uuid, byte[]? value, int properties) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object already exists, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_uuid = JNIEnv.NewString (uuid);
            // Makes a local Java byte[] from value; value may be null.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_uuid);
                __args [1] = new JniArgumentValue (native_value);
                // properties goes across as a plain JNI int, unchanged.
                __args [2] = new JniArgumentValue (properties);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;[BI)V", GetType (), __args);
                // SetHandle owns the new reference before FinishCreateInstance runs the Java
                // constructor.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;[BI)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_uuid);
                // For a non-null value, whatever the Java constructor left in its array is copied
                // back into value before that array's reference is released; for a null value both
                // steps are skipped.
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
                // Keeps the managed array reachable until all JNI work on it has finished.
                GC.KeepAlive (value);
            }
        }

        static Delegate? cb_getProperties;
        static Delegate GetGetPropertiesHandler ()
        {
            if (cb_getProperties == null)
                cb_getProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetProperties);
            return cb_getProperties;
        }

        static int n_GetProperties (IntPtr jnienv, IntPtr native__this)
        {
            // Java-to-managed getter: returns the virtual Properties of the managed instance, so
            // an override supplies the int.
            return Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Properties;
        }

        public virtual unsafe int Properties {
            [Register ("getProperties", "()I", "GetGetPropertiesHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getProperties.()I", this, null);
            }
        }

        static Delegate? cb_getUuid;
        static Delegate GetGetUuidHandler ()
        {
            if (cb_getUuid == null)
                cb_getUuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUuid);
            return cb_getUuid;
        }

        static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
        {
            // The managed Uuid string is turned into a new Java string reference, which is
            // returned to the Java caller.
            return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Uuid);
        }

        public virtual unsafe string? Uuid {
            [Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
            get {
                // GetString reads the returned Java string and, through TransferLocalRef, releases
                // its local reference; the result is nullable.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUuid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getValue;
        static Delegate GetGetValueHandler ()
        {
            if (cb_getValue == null)
                cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
            return cb_getValue;
        }

        static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
        {
            // The byte[] from the managed GetValue is turned into a Java array reference for the
            // Java caller.
            return JNIEnv.NewArray (Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetValue ());
        }

        [Register ("getValue", "()[B", "GetGetValueHandler")]
        public virtual unsafe byte[]? GetValue ()
        {
            // GetArray reads the returned Java byte[] into a managed byte[] and, through
            // TransferLocalRef, releases the local reference.
            return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getValue.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate? cb_setValue_arrayB;
        static Delegate GetSetValue_arrayBHandler ()
        {
            if (cb_setValue_arrayB == null)
                cb_setValue_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetValue_arrayB);
            return cb_setValue_arrayB;
        }

        /// <summary>
        /// Java-to-managed setter: converts the Java array, lets the virtual SetValue run, then
        /// writes the managed array back.
        /// </summary>
        static void n_SetValue_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the caller's reference to native_value untouched, since Java
            // still owns it.
            var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetValue (value);
            // Copies the managed contents back into the Java array, so changes an override makes
            // in place are seen by the Java caller; skipped when value is null.
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
        }

        [Register ("setValue", "([B)V", "GetSetValue_arrayBHandler")]
        public virtual unsafe void SetValue (byte[]? value)
        {
            // Builds a local Java byte[] from value to use as the single argument.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setValue.([B)V", this, __args);
            } finally {
                // For a non-null value, the Java array's contents after the call are copied back
                // into value before its reference is freed, so in-place edits made by Java reach
                // the caller.
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
                GC.KeepAlive (value);
            }
        }

        static Delegate? cb_setWriteType_Z;
        static Delegate GetSetWriteType_ZHandler ()
        {
            if (cb_setWriteType_Z == null)
                cb_setWriteType_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWriteType_Z);
            return cb_setWriteType_Z;
        }

        /// <summary>
        /// withResponse arrives as a JNI boolean and is passed straight to the virtual
        /// SetWriteType.
        /// </summary>
        static void n_SetWriteType_Z (IntPtr jnienv, IntPtr native__this, bool withResponse)
        {
            Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteGattCharacteristic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetWriteType (withResponse);
        }

        [Register ("setWriteType", "(Z)V", "GetSetWriteType_ZHandler")]
        public virtual unsafe void SetWriteType (bool withResponse)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (withResponse);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setWriteType.(Z)V", this, __args);
        }

        /// <summary>
        /// Static cache of class and method IDs for this Java class, shared by every member above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/remote/RemoteGattCharacteristic", typeof (RemoteGattCharacteristic));
    }
}
