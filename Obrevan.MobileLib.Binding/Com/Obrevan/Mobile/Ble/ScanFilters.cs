/*
 * Wraps a Java helper whose static methods take the library's ScanFilter objects and return
 * Android's android.bluetooth.le.ScanFilter, either one at a time or as a list. Callers build
 * ScanFilter instances first and pass them in. Each call marshals its argument to a Java
 * reference, invokes the static method through the shared peer members, and wraps the returned
 * object or list. References created for a call are released in finally blocks, and the managed
 * arguments are kept alive until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Bluetooth.LE;
using Android.Runtime;
using Com.Obrevan.Mobile.Ble;

namespace Com.Obrevan.Mobile.Ble
{
    /// <summary>
    /// Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilters']"
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/ble/ScanFilters", DoNotGenerateAcw = true)]
    public class ScanFilters : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-type JNI lookup. The constructor uses its instance-method table, and both conversion
        /// methods use its static-method table.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/obrevan/mobile/ble/ScanFilters", typeof(ScanFilters));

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
        /// Wraps an existing Java object by handle, passing the ownership mode to the base without
        /// constructing anything.
        /// </summary>
        protected ScanFilters(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilters']/constructor[@name='ScanFilters' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ScanFilters() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Skips Java construction when this object already has a handle.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // There are no arguments, so null is passed for the argument array. SetHandle takes
            // over the local reference between the start and finish steps.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilters']/method[@name='getAndroidScanFilter' and count(parameter)=1 and parameter[1][@type='com.obrevan.mobile.ble.ScanFilter']]"
        [global::Android.Runtime.Register("getAndroidScanFilter", "(Lcom/obrevan/mobile/ble/ScanFilter;)Landroid/bluetooth/le/ScanFilter;", "")]
        public static unsafe global::Android.Bluetooth.LE.ScanFilter GetAndroidScanFilter(global::Com.Obrevan.Mobile.Ble.ScanFilter scanFilter)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null scanFilter is sent as a null Java reference instead of failing here.
                // Otherwise the object's existing handle is passed, without creating a new
                // reference.
                __args[0] = new global::Java.Interop.JniArgumentValue((scanFilter == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)scanFilter).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getAndroidScanFilter.(Lcom/obrevan/mobile/ble/ScanFilter;)Landroid/bluetooth/le/ScanFilter;", __args);
                return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.LE.ScanFilter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps scanFilter, and with it its Java handle, alive until the static call has
                // returned.
                global::System.GC.KeepAlive(scanFilter);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.obrevan.mobile.ble']/class[@name='ScanFilters']/method[@name='getAndroidScanFilters' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.obrevan.mobile.ble.ScanFilter&gt;']]"
        [global::Android.Runtime.Register("getAndroidScanFilters", "(Ljava/util/List;)Ljava/util/List;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::Android.Bluetooth.LE.ScanFilter> GetAndroidScanFilters(global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ScanFilter> scanFilters)
        {
            // Converts the managed list into a java.util.List local reference for the call. The
            // finally block deletes it whether the call succeeds or throws.
            global::System.IntPtr native_scanFilters = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.ToLocalJniHandle(scanFilters);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_scanFilters);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getAndroidScanFilters.(Ljava/util/List;)Ljava/util/List;", __args);
                // The returned java.util.List is wrapped as an IList of Android ScanFilter, and
                // TransferLocalRef hands its reference to the wrapper.
                return global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanFilter>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_scanFilters);
                // Keeps the managed list reachable until after both the Java call and the
                // reference cleanup.
                global::System.GC.KeepAlive(scanFilters);
            }
        }
    }
}
