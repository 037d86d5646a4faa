/*
 * Wraps a Java lock record holding a lock id byte array, a physical lock id, a Bluetooth address,
 * a last-seen date and a signal strength, so managed code can build one and read it through JNI.
 * The public constructor turns the managed arguments into JNI references, has the Java constructor
 * run on them, then frees the temporary references. Each getter calls the matching Java method by
 * name and signature through the shared _members table and converts the returned reference into a
 * managed value. In the other direction, each Get…Handler method builds a delegate over an n_
 * method on first use and caches it, and Java reaches a managed getter override through that
 * delegate.
 */
using Android.Runtime;
using System;

namespace Com.Obrevan.Mobile.Model
{
    /// <summary>
    /// <para>Used for Bluetooth Low Energy communication.</para>
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/obrevan/mobile/model/BleLock", DoNotGenerateAcw = true)]
    public class BleLock : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        /// <summary>
        /// Member table keyed by the JNI class name; every constructor and method lookup in this
        /// class goes through it, so the name must match the Register attribute on the class.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/obrevan/mobile/model/BleLock", typeof(BleLock));

        /// <summary>
        /// Cached callback delegates, one per Java getter; each stays null until its Get…Handler
        /// method first runs and is then reused for every later call.
        /// </summary>
        static Delegate? cb_getBluetoothAddress;
        static Delegate? cb_getLastSeen;
        static Delegate? cb_getPhysicalLockId;
        static Delegate? cb_getRssi;
        static Delegate? cb_getLockId;

        /// <summary>
        /// JNI class handle for this binding, read from the peer type held by _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// <para>Android's internal wrapper class to describe this mono class' place in Android's inheritance.</para>
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                // Hands the base class this type's own table, so its member lookups resolve
                // against BleLock's Java class.
                return _members;
            }
        }

        /// <summary>
        /// Returns the same class handle as class_ref, taken from _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type registered with _members, which here is BleLock itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; transfer says whether
        /// this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected BleLock(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [global::Android.Runtime.RegisterAttribute(".ctor", "([BLjava/lang/String;Ljava/lang/String;Ljava/util/Date;I)V", "")]
        public unsafe BleLock(byte[] lockId, string physicalLockId, string bluetoothAddress, global::Java.Util.Date lastSeen, int rssi)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, so creating
            // a second one is skipped.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Each reference-type argument becomes a JNI local reference before the call; these
            // references belong to this method and are released in the finally block.
            IntPtr native_lockId = Android.Runtime.JNIEnv.NewArray(lockId);
            IntPtr native_physicalLockId = Android.Runtime.JNIEnv.NewString(physicalLockId);
            IntPtr native_bluetoothAddress = Android.Runtime.JNIEnv.NewString(bluetoothAddress);

            // JNI signature of a byte array, two strings, a Date and an int, returning void; it
            // must match the Java constructor or the lookup fails.
            const string __id = "([BLjava/lang/String;Ljava/lang/String;Ljava/util/Date;I)V";
            try
            {
                // Five stack slots, one per constructor argument in signature order; they live
                // only until this method returns.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_lockId);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_physicalLockId);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_bluetoothAddress);
                // Date is already a Java object, so its own handle is passed; a null argument
                // becomes a zero handle, which is Java null.
                __args[3] = new global::Java.Interop.JniArgumentValue((lastSeen == null) ? IntPtr.Zero : ((global::Java.Lang.Object)lastSeen).Handle);
                __args[4] = new global::Java.Interop.JniArgumentValue(rssi);
                // StartCreateInstance obtains the Java object for the runtime type of this, which
                // may be a managed subclass; SetHandle adopts the returned local reference as this
                // wrapper's handle; FinishCreateInstance then completes construction with the same
                // arguments.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Copies the Java array's contents back into lockId and frees the temporary array
                // reference; both steps run only when a managed array was passed.
                if (lockId != null)
                {
                    Android.Runtime.JNIEnv.CopyArray(native_lockId, lockId);
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_lockId);
                }
                // The string references are freed even when construction threw.
                Android.Runtime.JNIEnv.DeleteLocalRef(native_physicalLockId);
                Android.Runtime.JNIEnv.DeleteLocalRef(native_bluetoothAddress);
                // Keeps the managed arguments reachable until the JNI calls have finished, since
                // only their converted references or raw handles sat in the argument slots.
                global::System.GC.KeepAlive(lockId);
                global::System.GC.KeepAlive(lastSeen);
            }
        }

        /// <summary>
        /// Connector named in the getBluetoothAddress Register attribute; builds the native
        /// callback delegate once and caches it in cb_getBluetoothAddress.
        /// </summary>
        static Delegate GetGetBluetoothAddressHandler()
        {
            if (cb_getBluetoothAddress == null)
                cb_getBluetoothAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBluetoothAddress));
            return cb_getBluetoothAddress;
        }

        /// <summary>
        /// Runs when Java calls getBluetoothAddress on an object backed by a managed instance:
        /// finds the managed wrapper without taking ownership of the Java reference, reads the
        /// property, which a subclass may override, and returns it as a new Java string reference.
        /// </summary>
        static IntPtr n_GetBluetoothAddress(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return Android.Runtime.JNIEnv.NewString(__this.BluetoothAddress);
        }

        public virtual unsafe string? BluetoothAddress
        {
            [global::Android.Runtime.Register("getBluetoothAddress", "()Ljava/lang/String;", "GetGetBluetoothAddressHandler")]
            get
            {
                // Method name and JNI signature joined by a dot form the lookup key into _members.
                const string __id = "getBluetoothAddress.()Ljava/lang/String;";

                try
                {
                    // Calls the Java getter on this object's handle; it takes no arguments, hence
                    // null.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetString takes ownership of the returned local reference, frees it and
                    // yields the managed string, or null when Java returned null.
                    return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the getLastSeen callback in the same way as the Bluetooth address handler.
        /// </summary>
        static Delegate GetGetLastSeenHandler()
        {
            if (cb_getLastSeen == null)
                cb_getLastSeen = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLastSeen));
            return cb_getLastSeen;
        }

        static IntPtr n_GetLastSeen(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives Java a new local reference to the Date, or a zero handle when
            // the property is null.
            return Android.Runtime.JNIEnv.ToLocalJniHandle(__this.LastSeen);
        }

        public virtual unsafe global::Java.Util.Date? LastSeen
        {
            [global::Android.Runtime.Register("getLastSeen", "()Ljava/util/Date;", "GetGetLastSeenHandler")]
            get
            {
                const string __id = "getLastSeen.()Ljava/util/Date;";

                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the returned reference as a Java.Util.Date, and the wrapper takes over
                    // the local reference.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the getPhysicalLockId callback in BleLock's own field, separate from the field of
        /// the same name in BoundLock.
        /// </summary>
        static Delegate GetGetPhysicalLockIdHandler()
        {
            if (cb_getPhysicalLockId == null)
                cb_getPhysicalLockId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPhysicalLockId));
            return cb_getPhysicalLockId;
        }

        static IntPtr n_GetPhysicalLockId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return Android.Runtime.JNIEnv.NewString(__this.PhysicalLockId);
        }

        public virtual unsafe string? PhysicalLockId
        {
            [global::Android.Runtime.Register("getPhysicalLockId", "()Ljava/lang/String;", "GetGetPhysicalLockIdHandler")]
            get
            {
                const string __id = "getPhysicalLockId.()Ljava/lang/String;";

                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate GetGetRssiHandler()
        {
            // Uses the int-returning marshal delegate because n_GetRssi returns a primitive value,
            // not a handle.
            if (cb_getRssi == null)
                cb_getRssi = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRssi));
            return cb_getRssi;
        }

        static int n_GetRssi(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The int goes back to Java as is; no JNI reference is created.
            return __this.Rssi;
        }

        public virtual unsafe int Rssi
        {
            [global::Android.Runtime.Register("getRssi", "()I", "GetGetRssiHandler")]
            get
            {
                const string __id = "getRssi.()I";

                try
                {
                    // The Int32 call returns the value itself, so there is no local reference to
                    // free.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Obsolete like GetLockId, which Java reaches through this handler.
        /// </summary>
        [global::System.Obsolete]
        static Delegate GetGetLockIdHandler()
        {
            if (cb_getLockId == null)
                cb_getLockId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLockId));
            return cb_getLockId;
        }

        [global::System.Obsolete]
        static IntPtr n_GetLockId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Model.BleLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed byte array into a new Java byte array reference for the caller.
            return Android.Runtime.JNIEnv.NewArray(__this.GetLockId());
        }

        [global::System.Obsolete("deprecated")]
        [global::Android.Runtime.Register("getLockId", "()[B", "GetGetLockIdHandler")]
        public virtual unsafe byte[]? GetLockId()
        {
            const string __id = "getLockId.()[B";

            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Converts the returned Java byte array into a managed byte[], with byte given as
                // the element type; a Java null yields null.
                return (byte[]?)Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }
    }
}
