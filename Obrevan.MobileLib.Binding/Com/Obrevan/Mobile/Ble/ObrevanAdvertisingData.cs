/*
 * Represents a Java advertising-data object that is built from a lock ID byte array and exposes a
 * physical lock ID string and the raw lock ID bytes. Construction copies the bytes into a new Java
 * array, creates the Java object for the actual managed type, then copies the array back and
 * releases it. Reads call the Java getters virtually through the shared peer members and convert
 * the returned string or array into managed values. Static delegates and their n_ entry points let
 * Java reach overrides in a managed subclass.
 */
using System;
using System.Text;
using Android.Runtime;
using Com.Obrevan.Mobile.Ble;

namespace Com.Obrevan.Mobile.Ble
{
    /// <summary>
    /// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ObrevanAdvertisingData']"
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/ble/ObrevanAdvertisingData", DoNotGenerateAcw = true)]
    public class ObrevanAdvertisingData : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-type JNI lookup keyed by the Java class name. Every Java call in this class goes
        /// through its instance-method table, and class_ref, ThresholdClass and ThresholdType all
        /// read from it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/obrevan/mobile/ble/ObrevanAdvertisingData", typeof(ObrevanAdvertisingData));

        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object from a handle. It does no Java construction and only
        /// passes the reference and ownership mode to the base.
        /// </summary>
        protected ObrevanAdvertisingData(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ObrevanAdvertisingData']/constructor[@name='ObrevanAdvertisingData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register(".ctor", "([B)V", "")]
        public unsafe ObrevanAdvertisingData(byte[] lockId) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means a Java peer exists for this object, so no second Java
            // object is built.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Copies lockId into a new Java byte array, held as a local reference until the
            // finally block.
            global::System.IntPtr native_lockId = global::Android.Runtime.JNIEnv.NewArray(lockId);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_lockId);
                // StartCreateInstance builds the Java object for GetType(), so a managed subclass
                // gets an instance of its own Java type. SetHandle takes over the returned local
                // reference before FinishCreateInstance completes construction with the same
                // signature and argument.
                var __r = _members.InstanceMethods.StartCreateInstance("([B)V", GetType(), __args);
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("([B)V", this, __args);
            }
            finally
            {
                // Runs even if construction throws. It copies any change the Java constructor made
                // to the array back into lockId, then frees the temporary array; both steps are
                // skipped when lockId is null.
                if (lockId != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_lockId, lockId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_lockId);
                }
                // Keeps the managed array reachable until the JNI work with its Java copy has
                // finished.
                global::System.GC.KeepAlive(lockId);
            }
        }

        static global::System.Delegate cb_getPhysicalLockId;
#pragma warning disable 0169
        /// <summary>
        /// Creates once and caches the delegate Java uses to call getPhysicalLockId on a managed
        /// subclass.
        /// </summary>
        static global::System.Delegate GetGetPhysicalLockIdHandler()
        {
            if (cb_getPhysicalLockId == null)
                cb_getPhysicalLockId = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPhysicalLockId);
            return cb_getPhysicalLockId;
        }

        /// <summary>
        /// Java-to-managed path. It resolves the managed peer without taking ownership of the
        /// caller's reference, reads the possibly overridden PhysicalLockId, and returns it as a
        /// new Java string reference.
        /// </summary>
        static global::System.IntPtr n_GetPhysicalLockId(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.ObrevanAdvertisingData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString(__this.PhysicalLockId);
        }
#pragma warning restore 0169

        public virtual unsafe string PhysicalLockId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ObrevanAdvertisingData']/method[@name='getPhysicalLockId' and count(parameter)=0]"
            [global::Android.Runtime.Register("getPhysicalLockId", "()Ljava/lang/String;", "GetGetPhysicalLockIdHandler")]
            get
            {
                // Dispatches virtually through JNI, so a Java subclass override of
                // getPhysicalLockId is the one that runs. The returned string reference is
                // converted and released through TransferLocalRef.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getPhysicalLockId.()Ljava/lang/String;", this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        static global::System.Delegate cb_getLockId;
#pragma warning disable 0169
        /// <summary>
        /// Marked obsolete along with GetLockId. It builds and caches the delegate for the
        /// getLockId callback.
        /// </summary>
        [global::System.Obsolete]
        static global::System.Delegate GetGetLockIdHandler()
        {
            if (cb_getLockId == null)
                cb_getLockId = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLockId);
            return cb_getLockId;
        }

        /// <summary>
        /// Called from Java for getLockId on a managed subclass. It calls the managed GetLockId and
        /// returns the bytes as a new Java array reference.
        /// </summary>
        [global::System.Obsolete]
        static global::System.IntPtr n_GetLockId(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.ObrevanAdvertisingData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewArray(__this.GetLockId());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ObrevanAdvertisingData']/method[@name='getLockId' and count(parameter)=0]"
        [global::System.Obsolete("deprecated")]
        [global::Android.Runtime.Register("getLockId", "()[B", "GetGetLockIdHandler")]
        public virtual unsafe byte[] GetLockId()
        {
            // Calls getLockId virtually and converts the returned Java byte array into a managed
            // byte[], releasing the local reference through TransferLocalRef.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getLockId.()[B", this, null);
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
        }
    }
}
