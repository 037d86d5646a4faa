/*
 * Wraps a Java class that answers permission questions for scanning, builds scanners from filter
 * lists and offers Bluetooth-settings navigation, constructed from an endpoint string, a
 * web-socket factory and the device's own Bluetooth address. Each overridable member comes as a
 * pair: the public member calls Java through _members, while a static n_ callback, with a lazily
 * built delegate, lets Java call into managed code. Each callback looks up the managed instance
 * for the Java object and calls the virtual member, so a managed override answers calls from Java
 * as well. SetDEBUG is a plain static call with no callback.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Com.Obrevan.Mobile.Ble;
using Java.Interop;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace Net.Selvofen.MC.Ble.Remote {
    [Register ("net/selvofen/mc/ble/remote/RemoteBluetoothStack", DoNotGenerateAcw=true)]
    public partial class RemoteBluetoothStack : global::Java.Lang.Object {

        /// <summary>
        /// JNI class handle for net/selvofen/mc/ble/remote/RemoteBluetoothStack, taken from the
        /// shared peer-members cache.
        /// </summary>
        internal static IntPtr class_ref {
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

        /// <summary>
        /// These tell the Java.Lang.Object base which Java class and managed type belong to this
        /// level of the hierarchy.
        /// </summary>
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
        protected RemoteBluetoothStack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Java signature: String endpoint, WebSocketFactory, String address, returning nothing.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/String;Lnet/selvofen/mc/relay/WebSocketFactory;Ljava/lang/String;)V", "")]
        public unsafe RemoteBluetoothStack (string endpoint, global::Net.Selvofen.MC.Relay.IWebSocketFactory webSocketFactory, string ownBluetoothAddress) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Non-zero only if a Java object was already attached, in which case no second one is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Only the two strings need new local references; the factory is passed through its
            // existing handle.
            IntPtr native_endpoint = JNIEnv.NewString (endpoint);
            IntPtr native_ownBluetoothAddress = JNIEnv.NewString (ownBluetoothAddress);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_endpoint);
                // A null factory is passed as IntPtr.Zero; otherwise the factory is cast to
                // Java.Lang.Object to reach its Handle, so an implementation that is not a
                // Java.Lang.Object throws InvalidCastException here.
                __args [1] = new JniArgumentValue ((webSocketFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webSocketFactory).Handle);
                __args [2] = new JniArgumentValue (native_ownBluetoothAddress);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lnet/selvofen/mc/relay/WebSocketFactory;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lnet/selvofen/mc/relay/WebSocketFactory;Ljava/lang/String;)V", this, __args);
            } finally {
                // Only the two string references made above are deleted; the factory's handle
                // belongs to the factory. GC.KeepAlive keeps the factory reachable until the Java
                // call has finished using its handle.
                JNIEnv.DeleteLocalRef (native_endpoint);
                JNIEnv.DeleteLocalRef (native_ownBluetoothAddress);
                GC.KeepAlive (webSocketFactory);
            }
        }

        /// <summary>
        /// Holds the delegate once created, so each later request for the handler returns the same
        /// instance.
        /// </summary>
        static Delegate? cb_isBleScanPermissionRequiredForScanning;
        static Delegate GetIsBleScanPermissionRequiredForScanningHandler ()
        {
            if (cb_isBleScanPermissionRequiredForScanning == null)
                cb_isBleScanPermissionRequiredForScanning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBleScanPermissionRequiredForScanning);
            return cb_isBleScanPermissionRequiredForScanning;
        }

        /// <summary>
        /// Called from Java: finds the managed object for native__this without taking over the
        /// reference, then reads the virtual property so a subclass override decides the result.
        /// </summary>
        static bool n_IsBleScanPermissionRequiredForScanning (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsBleScanPermissionRequiredForScanning;
        }

        public virtual unsafe bool IsBleScanPermissionRequiredForScanning {
            [Register ("isBleScanPermissionRequiredForScanning", "()Z", "GetIsBleScanPermissionRequiredForScanningHandler")]
            get {
                // The Java method takes no arguments, so null is passed for the argument array.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBleScanPermissionRequiredForScanning.()Z", this, null);
            }
        }

        static Delegate? cb_isLocationPermissionRequiredForScanning;
        static Delegate GetIsLocationPermissionRequiredForScanningHandler ()
        {
            if (cb_isLocationPermissionRequiredForScanning == null)
                cb_isLocationPermissionRequiredForScanning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLocationPermissionRequiredForScanning);
            return cb_isLocationPermissionRequiredForScanning;
        }

        static bool n_IsLocationPermissionRequiredForScanning (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsLocationPermissionRequiredForScanning;
        }

        public virtual unsafe bool IsLocationPermissionRequiredForScanning {
            [Register ("isLocationPermissionRequiredForScanning", "()Z", "GetIsLocationPermissionRequiredForScanningHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLocationPermissionRequiredForScanning.()Z", this, null);
            }
        }

        static Delegate? cb_buildBleScanner_Ljava_util_List_;
        static Delegate GetBuildBleScanner_Ljava_util_List_Handler ()
        {
            if (cb_buildBleScanner_Ljava_util_List_ == null)
                cb_buildBleScanner_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BuildBleScanner_Ljava_util_List_);
            return cb_buildBleScanner_Ljava_util_List_;
        }

        /// <summary>
        /// Java-to-managed path for buildBleScanner: wraps the incoming Java list, calls the
        /// virtual BuildBleScanner and hands the resulting scanner back to Java as a local
        /// reference.
        /// </summary>
        static IntPtr n_BuildBleScanner_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanFilters)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java list is viewed through JavaList without taking ownership of its reference;
            // the ! only silences the nullable warning and does not check for null.
            var scanFilters = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.FromJniHandle (native_scanFilters, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.BuildBleScanner (scanFilters));
        }

        [Register ("buildBleScanner", "(Ljava/util/List;)Lnet/selvofen/mc/ble/BleScanner;", "GetBuildBleScanner_Ljava_util_List_Handler")]
        public virtual unsafe global::Net.Selvofen.MC.Ble.IBleScanner BuildBleScanner (global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ScanFilter> scanFilters)
        {
            // Gets a local Java list reference for the filters so it can be passed as the single
            // argument.
            IntPtr native_scanFilters = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.ToLocalJniHandle (scanFilters);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_scanFilters);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildBleScanner.(Ljava/util/List;)Lnet/selvofen/mc/ble/BleScanner;", this, __args);
                // TransferLocalRef gives the returned wrapper ownership of the result reference,
                // so nothing else releases it.
                return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IBleScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // The list reference is freed even if the Java call throws, and scanFilters is
                // kept reachable until the call is done.
                JNIEnv.DeleteLocalRef (native_scanFilters);
                GC.KeepAlive (scanFilters);
            }
        }

        static Delegate? cb_canNavigateToBluetoothSettings;
        static Delegate GetCanNavigateToBluetoothSettingsHandler ()
        {
            if (cb_canNavigateToBluetoothSettings == null)
                cb_canNavigateToBluetoothSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanNavigateToBluetoothSettings);
            return cb_canNavigateToBluetoothSettings;
        }

        /// <summary>
        /// Lets Java reach a managed override of CanNavigateToBluetoothSettings through the same
        /// instance lookup.
        /// </summary>
        static bool n_CanNavigateToBluetoothSettings (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CanNavigateToBluetoothSettings ();
        }

        [Register ("canNavigateToBluetoothSettings", "()Z", "GetCanNavigateToBluetoothSettingsHandler")]
        public virtual unsafe bool CanNavigateToBluetoothSettings ()
        {
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canNavigateToBluetoothSettings.()Z", this, null);
        }

        static Delegate? cb_navigateToBluetoothSettings;
        static Delegate GetNavigateToBluetoothSettingsHandler ()
        {
            if (cb_navigateToBluetoothSettings == null)
                cb_navigateToBluetoothSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NavigateToBluetoothSettings);
            return cb_navigateToBluetoothSettings;
        }

        /// <summary>
        /// Void Java callback: resolves the managed instance and calls the virtual method; there is
        /// no result to convert.
        /// </summary>
        static void n_NavigateToBluetoothSettings (IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.Remote.RemoteBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NavigateToBluetoothSettings ();
        }

        [Register ("navigateToBluetoothSettings", "()V", "GetNavigateToBluetoothSettingsHandler")]
        public virtual unsafe void NavigateToBluetoothSettings ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("navigateToBluetoothSettings.()V", this, null);
        }

        /// <summary>
        /// The empty connector in Register means Java gets no callback for this static method,
        /// unlike the virtual members above.
        /// </summary>
        [Register ("setDEBUG", "(Z)V", "")]
        public static unsafe void SetDEBUG (bool DEBUG)
        {
            // The key joins the method name and its JNI signature: one boolean in, void out.
            const string __id = "setDEBUG.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (DEBUG);
            _members.StaticMethods.InvokeVoidMethod (__id, __args);
        }

        /// <summary>
        /// One static cache per type, keyed by the Java class name, holding the class and method
        /// IDs that every member uses.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/remote/RemoteBluetoothStack", typeof (RemoteBluetoothStack));
    }
}
