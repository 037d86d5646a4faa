/*
 * Binds four Java classes of the net/selvofen/mc/ble package to managed peer types that .NET code
 * on Android can call and subclass. A managed member passes a "name.signature" id and its
 * arguments to its class's static _members table, which invokes the Java method and wraps the
 * returned local reference. When Java calls a method that a managed subclass overrides, the
 * handler named in the Register attribute returns a cached marshaling delegate. That delegate's
 * static n_ method finds the managed peer and calls the virtual member. Public constructors create
 * the Java object for the runtime type, attach its handle, then finish construction.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeBluetoothStack']"
	[global::Android.Runtime.Register ("net/selvofen/mc/ble/CompositeBluetoothStack", DoNotGenerateAcw=true)]
	public partial class CompositeBluetoothStack : global::Java.Lang.Object {


		/// <summary>
		/// Cached marshaling delegates, one per overridable Java method. Each starts null and is
		/// filled by its Get...Handler method the first time the runtime asks, then reused.
		/// </summary>
		static Delegate cb_isBleScanPermissionRequiredForScanning;
		static Delegate cb_isLocationPermissionRequiredForScanning;
		static Delegate cb_buildBleScanner_Ljava_util_List_;
		static Delegate cb_canNavigateToBluetoothSettings;
		static Delegate cb_navigateToBluetoothSettings;
#pragma warning disable 1591

		/// <summary>
		/// Gives the Java.Lang.Object base the JNI class handle of the bound Java class, read
		/// through class_ref from the shared _members table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Paired with ThresholdClass: names the managed type that matches the bound Java class
		/// exactly, so the base can compare it with the runtime type of an instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return typeof (CompositeBluetoothStack); }
		}


		/// <summary>
		/// Calls the Java getter on each read. A managed subclass may override this property, and
		/// Java callers then reach the override through n_IsBleScanPermissionRequiredForScanning.
		/// </summary>
		public virtual unsafe bool IsBleScanPermissionRequiredForScanning {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeBluetoothStack']/method[@name='isBleScanPermissionRequiredForScanning' and count(parameter)=0]"
			[Register ("isBleScanPermissionRequiredForScanning", "()Z", "GetIsBleScanPermissionRequiredForScanningHandler")]
			get {
				// The id joins the Java method name with its JNI signature. ()Z means no
				// parameters and a boolean result. It must match the Java method exactly, because
				// the method is looked up by this name and signature.
				const string __id = "isBleScanPermissionRequiredForScanning.()Z";
			
			
				// No arguments, so null is passed. The result is a primitive boolean, so there is
				// no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The runtime reaches this through the name in the Register attribute when Java needs a
		/// native callback for an override. It builds the delegate on the first call and returns
		/// the cached one afterwards.
		/// </summary>
		static Delegate GetIsBleScanPermissionRequiredForScanningHandler ()
		{
			if (cb_isBleScanPermissionRequiredForScanning == null) {
				// Wraps the static callback so it can serve as a JNI native method; the delegate
				// type's shape matches n_IsBleScanPermissionRequiredForScanning.
				cb_isBleScanPermissionRequiredForScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsBleScanPermissionRequiredForScanning));
			}
			return cb_isBleScanPermissionRequiredForScanning;
		}

		/// <summary>
		/// Java-side entry point. It resolves native__this to its managed peer without taking
		/// ownership of the reference, which still belongs to the Java caller, then returns the
		/// possibly overridden value.
		/// </summary>
		static bool n_IsBleScanPermissionRequiredForScanning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBleScanPermissionRequiredForScanning;
		}

		/// <summary>
		/// Same pattern as IsBleScanPermissionRequiredForScanning, for
		/// isLocationPermissionRequiredForScanning. The answer comes straight from Java unless a
		/// managed subclass overrides the getter.
		/// </summary>
		public virtual unsafe bool IsLocationPermissionRequiredForScanning {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeBluetoothStack']/method[@name='isLocationPermissionRequiredForScanning' and count(parameter)=0]"
			[Register ("isLocationPermissionRequiredForScanning", "()Z", "GetIsLocationPermissionRequiredForScanningHandler")]
			get {
				const string __id = "isLocationPermissionRequiredForScanning.()Z";
			
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_IsLocationPermissionRequiredForScanning, the callback
		/// Java uses when this getter is overridden in managed code.
		/// </summary>
		static Delegate GetIsLocationPermissionRequiredForScanningHandler ()
		{
			if (cb_isLocationPermissionRequiredForScanning == null) {
				cb_isLocationPermissionRequiredForScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsLocationPermissionRequiredForScanning));
			}
			return cb_isLocationPermissionRequiredForScanning;
		}

		/// <summary>
		/// DoNotTransfer leaves the this reference with Java; only the managed peer is looked up.
		/// </summary>
		static bool n_IsLocationPermissionRequiredForScanning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLocationPermissionRequiredForScanning;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeBluetoothStack']/method[@name='buildBleScanner' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.obrevan.mobile.ble.ScanFilter&gt;']]"
		[Register ("buildBleScanner", "(Ljava/util/List;)Lnet/selvofen/mc/ble/BleScanner;", "GetBuildBleScanner_Ljava_util_List_Handler")]
		public virtual unsafe global::Net.Selvofen.MC.Ble.IBleScanner BuildBleScanner (global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ScanFilter>? scanFilters)
		{
			// The JNI signature takes a java.util.List and returns a
			// net/selvofen/mc/ble/BleScanner, which is exposed here as IBleScanner.
			const string __id = "buildBleScanner.(Ljava/util/List;)Lnet/selvofen/mc/ble/BleScanner;";
			// Converts the managed list into a Java list and yields a local reference owned by
			// this method; the finally block releases it.
			var native_scanFilters = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.ToLocalJniHandle (scanFilters);
			try {
				// One argument slot on the stack, so no heap allocation; it lives only for this
				// call.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_scanFilters);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to GetObject, which takes
				// over releasing it. The result is the peer GetObject finds or creates for that
				// handle.
				return global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.IBleScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the list reference even when the Java call throws, so repeated calls
				// don't fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_scanFilters);
				// Keeps the managed list reachable until the Java call has finished using the
				// converted handle.
				GC.KeepAlive (scanFilters);
			}
		}

		/// <summary>
		/// Cached delegate for n_BuildBleScanner_Ljava_util_List_, built on the first request and
		/// reused after that.
		/// </summary>
		static Delegate GetBuildBleScanner_Ljava_util_List_Handler ()
		{
			if (cb_buildBleScanner_Ljava_util_List_ == null) {
				cb_buildBleScanner_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_BuildBleScanner_Ljava_util_List_));
			}
			return cb_buildBleScanner_Ljava_util_List_;
		}

		/// <summary>
		/// Java-side entry for an overridden BuildBleScanner. It wraps the incoming java.util.List,
		/// calls the managed override, and returns the scanner as a new local reference for the
		/// Java caller.
		/// </summary>
		static IntPtr n_BuildBleScanner_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanFilters)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the list reference belongs to the Java caller; the wrapper
			// must not release it.
			var scanFilters = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.FromJniHandle (native_scanFilters, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BuildBleScanner (scanFilters));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeBluetoothStack']/method[@name='canNavigateToBluetoothSettings' and count(parameter)=0]"
		[Register ("canNavigateToBluetoothSettings", "()Z", "GetCanNavigateToBluetoothSettingsHandler")]
		public virtual unsafe bool CanNavigateToBluetoothSettings ()
		{
			// No arguments and a boolean result. A managed override replaces this call, and Java
			// reaches that override through n_CanNavigateToBluetoothSettings.
			const string __id = "canNavigateToBluetoothSettings.()Z";
		
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Lazily built delegate for n_CanNavigateToBluetoothSettings; the same instance is
		/// returned on every later request.
		/// </summary>
		static Delegate GetCanNavigateToBluetoothSettingsHandler ()
		{
			if (cb_canNavigateToBluetoothSettings == null) {
				cb_canNavigateToBluetoothSettings = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_CanNavigateToBluetoothSettings));
			}
			return cb_canNavigateToBluetoothSettings;
		}

		/// <summary>
		/// Finds the managed peer for the Java object and forwards to the virtual method, so an
		/// override's answer goes back to Java.
		/// </summary>
		static bool n_CanNavigateToBluetoothSettings (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanNavigateToBluetoothSettings ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeBluetoothStack']/method[@name='navigateToBluetoothSettings' and count(parameter)=0]"
		[Register ("navigateToBluetoothSettings", "()V", "GetNavigateToBluetoothSettingsHandler")]
		public virtual unsafe void NavigateToBluetoothSettings ()
		{
			// ()V marks a void method with no parameters, so there is neither an argument array
			// nor a result to wrap.
			const string __id = "navigateToBluetoothSettings.()V";
		
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the void callback, created once on demand.
		/// </summary>
		static Delegate GetNavigateToBluetoothSettingsHandler ()
		{
			if (cb_navigateToBluetoothSettings == null) {
				cb_navigateToBluetoothSettings = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_NavigateToBluetoothSettings));
			}
			return cb_navigateToBluetoothSettings;
		}

		/// <summary>
		/// Forwards a Java call of navigateToBluetoothSettings to the managed peer's virtual
		/// method.
		/// </summary>
		static void n_NavigateToBluetoothSettings (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeBluetoothStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NavigateToBluetoothSettings ();
		}

		/// <summary>
		/// JNI class handle for net/selvofen/mc/ble/CompositeBluetoothStack, taken from _members;
		/// ThresholdClass returns it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-class table keyed by the Java class name and the managed type. Every invoke in this
		/// class passes its "name.signature" id through it to find the Java method.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/CompositeBluetoothStack", typeof (CompositeBluetoothStack));

		/// <summary>
		/// Exposes this class's own _members table to the Java.Interop runtime in place of the base
		/// class's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference. The transfer argument says
		/// whether the new wrapper takes over releasing that reference.
		/// </summary>
		protected CompositeBluetoothStack (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning restore 1591
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeObrevanBleAdvertisingFormat']"
	[global::Android.Runtime.Register ("net/selvofen/mc/ble/CompositeObrevanBleAdvertisingFormat", DoNotGenerateAcw=true)]
	public partial class CompositeObrevanBleAdvertisingFormat : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat {


		/// <summary>
		/// Binding for a Java advertising format built from a list of inner formats. Because it
		/// implements IObrevanBleAdvertisingFormat, it can go wherever a single format is
		/// expected.
		/// </summary>
		static Delegate cb_getAdvertisingParser;
		/// <summary>
		/// Delegate caches for the getScanFilters and getServiceConfigs callbacks, each filled on
		/// first use by its handler method.
		/// </summary>
		static Delegate cb_getScanFilters;
		static Delegate cb_getServiceConfigs;
#pragma warning disable 1591

		/// <summary>
		/// Same role as ThresholdClass in CompositeBluetoothStack, but for the advertising format's
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return typeof (CompositeObrevanBleAdvertisingFormat); }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeObrevanBleAdvertisingFormat']/constructor[@name='CompositeObrevanBleAdvertisingFormat' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.obrevan.mobile.ble.ObrevanBleAdvertisingFormat&gt;']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe CompositeObrevanBleAdvertisingFormat (global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat> inners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and is being paired with
			// this peer, so creating a second Java instance is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The inner formats become one Java list, held as a local reference until the finally
			// block.
			var native_inners = global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat>.ToLocalJniHandle (inners);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inners);
				// Passing GetType() makes the Java object match the runtime type, so a managed
				// subclass is created as its own Java class rather than as the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				// The handle is attached between the start and finish steps, so the peer is
				// already paired with the Java object while construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// The list reference is released and inners is kept reachable until construction
				// is over, whether or not it threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inners);
				GC.KeepAlive (inners);
			}
		}

		/// <summary>
		/// Each read calls getAdvertisingParser on the Java composite. A managed override is what
		/// Java receives through n_GetAdvertisingParser.
		/// </summary>
		public virtual unsafe global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser AdvertisingParser {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeObrevanBleAdvertisingFormat']/method[@name='getAdvertisingParser' and count(parameter)=0]"
			[Register ("getAdvertisingParser", "()Lcom/obrevan/mobile/ble/ObrevanBleAdvertisingParser;", "GetGetAdvertisingParserHandler")]
			get {
				const string __id = "getAdvertisingParser.()Lcom/obrevan/mobile/ble/ObrevanBleAdvertisingParser;";
			
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the local reference returned by the call.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_GetAdvertisingParser.
		/// </summary>
		static Delegate GetGetAdvertisingParserHandler ()
		{
			if (cb_getAdvertisingParser == null) {
				cb_getAdvertisingParser = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAdvertisingParser));
			}
			return cb_getAdvertisingParser;
		}

		/// <summary>
		/// Returns the override's parser to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetAdvertisingParser (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeObrevanBleAdvertisingFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AdvertisingParser);
		}

		/// <summary>
		/// Each read makes a fresh Java call and wraps the returned java.util.List; two reads give
		/// two separate wrappers.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ScanFilter> ScanFilters {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeObrevanBleAdvertisingFormat']/method[@name='getScanFilters' and count(parameter)=0]"
			[Register ("getScanFilters", "()Ljava/util/List;", "GetGetScanFiltersHandler")]
			get {
				const string __id = "getScanFilters.()Ljava/util/List;";
			
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes ownership of the returned local reference.
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for n_GetScanFilters, created on the first request.
		/// </summary>
		static Delegate GetGetScanFiltersHandler ()
		{
			if (cb_getScanFilters == null) {
				cb_getScanFilters = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetScanFilters));
			}
			return cb_getScanFilters;
		}

		static IntPtr n_GetScanFilters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeObrevanBleAdvertisingFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts whatever IList the override returns into a Java list reference for the
			// caller.
			return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.ToLocalJniHandle (__this.ScanFilters);
		}

		/// <summary>
		/// Same pattern for getServiceConfigs: one Java call per read, with the result wrapped as a
		/// list of ObrevanBleGattServiceConfig.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig> ServiceConfigs {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='CompositeObrevanBleAdvertisingFormat']/method[@name='getServiceConfigs' and count(parameter)=0]"
			[Register ("getServiceConfigs", "()Ljava/util/List;", "GetGetServiceConfigsHandler")]
			get {
				const string __id = "getServiceConfigs.()Ljava/util/List;";
			
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for n_GetServiceConfigs, created on the first request.
		/// </summary>
		static Delegate GetGetServiceConfigsHandler ()
		{
			if (cb_getServiceConfigs == null) {
				cb_getServiceConfigs = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetServiceConfigs));
			}
			return cb_getServiceConfigs;
		}

		static IntPtr n_GetServiceConfigs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.CompositeObrevanBleAdvertisingFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the override's managed list into a Java list reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.ToLocalJniHandle (__this.ServiceConfigs);
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for CompositeObrevanBleAdvertisingFormat, used by the constructor as well
		/// as the getters.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/CompositeObrevanBleAdvertisingFormat", typeof (CompositeObrevanBleAdvertisingFormat));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime when a Java reference to this class has to be wrapped.
		/// </summary>
		protected CompositeObrevanBleAdvertisingFormat (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning restore 1591
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ConnectionLostException']"
	[global::Android.Runtime.Register ("net/selvofen/mc/ble/ConnectionLostException", DoNotGenerateAcw=true)]
	public partial class ConnectionLostException : global::Net.Selvofen.MC.Ble.BleException {
		/// <summary>
		/// JNI class handle for ConnectionLostException. The class derives from BleException yet
		/// overrides the peer members with its own table, so lookups use this Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for ConnectionLostException, used by the constructors below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/ConnectionLostException", typeof (ConnectionLostException));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectionLostException); }
		}

		/// <summary>
		/// Wraps an existing Java throwable reference of this class; no new Java object is created.
		/// </summary>
		protected ConnectionLostException (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ConnectionLostException']/constructor[@name='ConnectionLostException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConnectionLostException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already attached.
			if (this.Handle != IntPtr.Zero)
				return;

			// No arguments are marshaled, so there is nothing to release afterwards.
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ConnectionLostException']/constructor[@name='ConnectionLostException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ConnectionLostException (string? detailMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (this.Handle != IntPtr.Zero)
				return;

			// Creates a Java string for the message as a local reference, released in finally once
			// the constructor has used it.
			var native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				// One slot holds the message string for the (Ljava/lang/String;)V constructor.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detailMessage);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ConnectionLostException']/constructor[@name='ConnectionLostException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe ConnectionLostException (string? message, global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is already bound to a Java object.
			if (this.Handle != IntPtr.Zero)
				return;

			// Java copy of the message, released after the constructor call.
			var native_message = JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				// A null cause is passed as a zero handle, which Java receives as a null
				// Throwable.
				__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps cause reachable so that the handle placed in the argument array stays
				// valid until the constructor has run.
				GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ConnectionLostException']/constructor[@name='ConnectionLostException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe ConnectionLostException (global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Cause-only variant, with no string to create or release.
			if (this.Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null cause again becomes a zero handle.
				__args [0] = new JniArgumentValue (cause == null ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
			} finally {
				// Keeps cause alive through the Java constructor call.
				GC.KeepAlive (cause);
			}
		}

#pragma warning restore 1591
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='GenericAsyncBluetoothDeviceOSImpl']"
	[global::Android.Runtime.Register ("net/selvofen/mc/ble/GenericAsyncBluetoothDeviceOSImpl", DoNotGenerateAcw=true)]
	public partial class GenericAsyncBluetoothDeviceOSImpl : global::Java.Lang.Object {


		/// <summary>
		/// Delegate caches for the three observable getters, each filled on first request.
		/// </summary>
		static Delegate cb_getOnCharacteristicChanged;
		static Delegate cb_getOnConnectionLost;
		static Delegate cb_getOnMtuSizeChanged;
#pragma warning disable 1591

		/// <summary>
		/// Reports the bound Java class handle for GenericAsyncBluetoothDeviceOSImpl to the base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return typeof (GenericAsyncBluetoothDeviceOSImpl); }
		}

		/// <summary>
		/// Each read calls the Java getter and wraps the returned observable as IObservable;
		/// overrides reach Java through n_GetOnCharacteristicChanged.
		/// </summary>
		public virtual unsafe global::Com.Obrevan.Mobile.Utils.IObservable OnCharacteristicChanged {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='GenericAsyncBluetoothDeviceOSImpl']/method[@name='getOnCharacteristicChanged' and count(parameter)=0]"
			[Register ("getOnCharacteristicChanged", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetOnCharacteristicChangedHandler")]
			get {
				const string __id = "getOnCharacteristicChanged.()Lcom/obrevan/mobile/utils/Observable;";
			
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObservable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for n_GetOnCharacteristicChanged, created on first use.
		/// </summary>
		static Delegate GetGetOnCharacteristicChangedHandler ()
		{
			if (cb_getOnCharacteristicChanged == null) {
				cb_getOnCharacteristicChanged = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOnCharacteristicChanged));
			}
			return cb_getOnCharacteristicChanged;
		}

		static IntPtr n_GetOnCharacteristicChanged (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking ownership of the Java reference.
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.GenericAsyncBluetoothDeviceOSImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnCharacteristicChanged);
		}

		/// <summary>
		/// Same pattern as OnCharacteristicChanged, backed by getOnConnectionLost.
		/// </summary>
		public virtual unsafe global::Com.Obrevan.Mobile.Utils.IObservable OnConnectionLost {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='GenericAsyncBluetoothDeviceOSImpl']/method[@name='getOnConnectionLost' and count(parameter)=0]"
			[Register ("getOnConnectionLost", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetOnConnectionLostHandler")]
			get {
				const string __id = "getOnConnectionLost.()Lcom/obrevan/mobile/utils/Observable;";
			
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObservable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for n_GetOnConnectionLost, created on first use.
		/// </summary>
		static Delegate GetGetOnConnectionLostHandler ()
		{
			if (cb_getOnConnectionLost == null) {
				cb_getOnConnectionLost = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOnConnectionLost));
			}
			return cb_getOnConnectionLost;
		}

		static IntPtr n_GetOnConnectionLost (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.GenericAsyncBluetoothDeviceOSImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnConnectionLost);
		}

		/// <summary>
		/// Same pattern, backed by getOnMtuSizeChanged; each read returns a fresh wrapper from a
		/// new Java call.
		/// </summary>
		public virtual unsafe global::Com.Obrevan.Mobile.Utils.IObservable OnMtuSizeChanged {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='GenericAsyncBluetoothDeviceOSImpl']/method[@name='getOnMtuSizeChanged' and count(parameter)=0]"
			[Register ("getOnMtuSizeChanged", "()Lcom/obrevan/mobile/utils/Observable;", "GetGetOnMtuSizeChangedHandler")]
			get {
				const string __id = "getOnMtuSizeChanged.()Lcom/obrevan/mobile/utils/Observable;";
			
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Utils.IObservable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for n_GetOnMtuSizeChanged, created on first use.
		/// </summary>
		static Delegate GetGetOnMtuSizeChangedHandler ()
		{
			if (cb_getOnMtuSizeChanged == null) {
				cb_getOnMtuSizeChanged = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOnMtuSizeChanged));
			}
			return cb_getOnMtuSizeChanged;
		}

		static IntPtr n_GetOnMtuSizeChanged (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Selvofen.MC.Ble.GenericAsyncBluetoothDeviceOSImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnMtuSizeChanged);
		}

		/// <summary>
		/// JNI class handle for GenericAsyncBluetoothDeviceOSImpl, used by ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table that every getter above uses to find its Java method.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/GenericAsyncBluetoothDeviceOSImpl", typeof (GenericAsyncBluetoothDeviceOSImpl));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance; transfer says whether the wrapper owns the
		/// reference.
		/// </summary>
		protected GenericAsyncBluetoothDeviceOSImpl (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning restore 1591
	}
}
