/*
 * Represents a Java scan-filter object defined by two strings, a service UUID and a service-data
 * service UUID, and reads them back. The constructor converts both strings into Java strings and
 * creates the Java object for the actual managed type through the shared peer members. It deletes
 * both string references in a finally block. Each getter calls its Java method virtually and turns
 * the result into a managed string. For each getter, a cached static delegate and an n_ entry
 * point let Java reach a managed subclass's override.
 */
using System;
using System.Text;
using Android.Runtime;
using Com.Obrevan.Mobile.Ble;

namespace Com.Obrevan.Mobile.Ble
{
    /// <summary>
    /// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilter']"
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/ble/ScanFilter", DoNotGenerateAcw = true)]
    public class ScanFilter : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-type JNI lookup for the Java class. Construction, both getters and the threshold
        /// properties all go through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/obrevan/mobile/ble/ScanFilter", typeof(ScanFilter));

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
        /// Wraps an existing Java object from a handle with the given ownership mode; nothing is
        /// constructed on the Java side.
        /// </summary>
        protected ScanFilter(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilter']/constructor[@name='ScanFilter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe ScanFilter(string serviceUuid, string serviceDataServiceUuid) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means a Java peer exists for this object, so a second one is
            // not created.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Argument order matches the constructor's (String, String) signature: serviceUuid
            // goes first and serviceDataServiceUuid second.
            global::System.IntPtr native_serviceUuid = global::Android.Runtime.JNIEnv.NewString(serviceUuid);
            global::System.IntPtr native_serviceDataServiceUuid = global::Android.Runtime.JNIEnv.NewString(serviceDataServiceUuid);

            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_serviceUuid);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_serviceDataServiceUuid);

                // StartCreateInstance creates the Java object for GetType(), so a managed subclass
                // gets its own Java type. SetHandle takes ownership of the returned local
                // reference, and FinishCreateInstance completes construction with the same
                // signature and arguments.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", GetType(), __args);
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Deletes both Java string references whether construction succeeded or threw.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_serviceUuid);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_serviceDataServiceUuid);
            }
        }

        static global::System.Delegate cb_getServiceDataServiceUuid;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to getServiceDataServiceUuid, created on first request
        /// and reused afterwards.
        /// </summary>
        static global::System.Delegate GetGetServiceDataServiceUuidHandler()
        {
            if (cb_getServiceDataServiceUuid == null)
                cb_getServiceDataServiceUuid = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetServiceDataServiceUuid);
            return cb_getServiceDataServiceUuid;
        }

        /// <summary>
        /// Java-to-managed path. It finds the managed peer without taking the caller's reference,
        /// reads ServiceDataServiceUuid (a subclass override if there is one), and returns it as a
        /// new Java string.
        /// </summary>
        static global::System.IntPtr n_GetServiceDataServiceUuid(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.ScanFilter>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString(__this.ServiceDataServiceUuid);
        }
#pragma warning restore 0169

        public virtual unsafe string ServiceDataServiceUuid
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilter']/method[@name='getServiceDataServiceUuid' and count(parameter)=0]"
            [global::Android.Runtime.Register("getServiceDataServiceUuid", "()Ljava/lang/String;", "GetGetServiceDataServiceUuidHandler")]
            get
            {
                // Virtual JNI call, so an override in a Java subclass is what runs.
                // TransferLocalRef lets GetString release the returned reference after converting
                // it.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getServiceDataServiceUuid.()Ljava/lang/String;", this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        static global::System.Delegate cb_getServiceUuid;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy, cached delegate pattern as for the service-data getter, here for
        /// getServiceUuid.
        /// </summary>
        static global::System.Delegate GetGetServiceUuidHandler()
        {
            if (cb_getServiceUuid == null)
                cb_getServiceUuid = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetServiceUuid);
            return cb_getServiceUuid;
        }

        /// <summary>
        /// Serves Java's getServiceUuid calls from a managed implementation, returning the managed
        /// ServiceUuid as a new Java string reference.
        /// </summary>
        static global::System.IntPtr n_GetServiceUuid(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.ScanFilter>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString(__this.ServiceUuid);
        }
#pragma warning restore 0169

        public virtual unsafe string ServiceUuid
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilter']/method[@name='getServiceUuid' and count(parameter)=0]"
            [global::Android.Runtime.Register("getServiceUuid", "()Ljava/lang/String;", "GetGetServiceUuidHandler")]
            get
            {
                // Calls getServiceUuid virtually and converts the returned Java string, handing
                // its local reference to GetString to free.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getServiceUuid.()Ljava/lang/String;", this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
