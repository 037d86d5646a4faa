/*
 * Makes the Java class ObrevanBleAdvertisingFormatV1 usable from managed code. It implements both
 * the advertising-format and the GATT-service-config-provider interfaces, and is built from either
 * a service UUID string or a getter object. Its three getters each call the Java method by name
 * and signature and wrap the result: an advertising parser, and lists of scan filters and service
 * configs. The n_ handlers serve the opposite direction: when Java calls these getters on an
 * object with a managed peer, they read the managed property and convert it to a Java reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ObrevanBleAdvertisingFormatV1']"
	[global::Android.Runtime.Register ("net/selvofen/mc/ble/ObrevanBleAdvertisingFormatV1", DoNotGenerateAcw=true)]
	public class ObrevanBleAdvertisingFormatV1 : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat, global::Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProvider {
		/// <summary>
		/// Hides the inherited class_ref and returns this Java class's reference from the registry.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object from its handle, so no new Java instance is
		/// created.
		/// </summary>
		protected ObrevanBleAdvertisingFormatV1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ObrevanBleAdvertisingFormatV1']/constructor[@name='ObrevanBleAdvertisingFormatV1' and count(parameter)=1 and parameter[1][@type='com.obrevan.mobile.utils.Func']]"
		[Register (".ctor", "(Lcom/obrevan/mobile/utils/Func;)V", "")]
		public unsafe ObrevanBleAdvertisingFormatV1 (global::Com.Obrevan.Mobile.Utils.IFunc? serviceUuidGetter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance already exists for this peer, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null getter is passed as a null Java reference. Otherwise its handle is used.
				__args [0] = new JniArgumentValue ((serviceUuidGetter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serviceUuidGetter).Handle);
				// The object is created in two steps, with the handle attached in between, so the
				// managed peer is bound before construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/obrevan/mobile/utils/Func;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/obrevan/mobile/utils/Func;)V", this, __args);
			} finally {
				// Keeps the getter reachable until the constructor call has finished using its
				// handle.
				GC.KeepAlive (serviceUuidGetter);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ObrevanBleAdvertisingFormatV1']/constructor[@name='ObrevanBleAdvertisingFormatV1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ObrevanBleAdvertisingFormatV1 (string? serviceUuid) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The UUID string becomes a Java local reference that the finally block always
			// deletes.
			IntPtr native_serviceUuid = JNIEnv.NewString (serviceUuid);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serviceUuid);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_serviceUuid);
			}
		}

		static Delegate? cb_getAdvertisingParser;
#pragma warning disable 0169
		static Delegate GetGetAdvertisingParserHandler ()
		{
			if (cb_getAdvertisingParser == null)
				cb_getAdvertisingParser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdvertisingParser);
			return cb_getAdvertisingParser;
		}

		static IntPtr n_GetAdvertisingParser (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Ble.ObrevanBleAdvertisingFormatV1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed parser into a local JNI reference that is returned to the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.AdvertisingParser);
		}
#pragma warning restore 0169

		static Delegate? cb_getScanFilters;
#pragma warning disable 0169
		static Delegate GetGetScanFiltersHandler ()
		{
			if (cb_getScanFilters == null)
				cb_getScanFilters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScanFilters);
			return cb_getScanFilters;
		}

		static IntPtr n_GetScanFilters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Ble.ObrevanBleAdvertisingFormatV1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed scan-filter list into a Java list reference for the caller.
			return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.ToLocalJniHandle (__this.ScanFilters);
		}
#pragma warning restore 0169

		static Delegate? cb_getServiceConfigs;
#pragma warning disable 0169
		static Delegate GetGetServiceConfigsHandler ()
		{
			if (cb_getServiceConfigs == null)
				cb_getServiceConfigs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceConfigs);
			return cb_getServiceConfigs;
		}

		static IntPtr n_GetServiceConfigs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Ble.ObrevanBleAdvertisingFormatV1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion for the service-config list returned to Java.
			return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.ToLocalJniHandle (__this.ServiceConfigs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ObrevanBleAdvertisingFormatV1']/method[@name='getAdvertisingParser' and count(parameter)=0]"
		public virtual unsafe global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser? AdvertisingParser {
			[Register ("getAdvertisingParser", "()Lcom/obrevan/mobile/ble/ObrevanBleAdvertisingParser;", "GetGetAdvertisingParserHandler")]
			get {
				// The key is the Java method name and JNI signature joined by a dot, which the
				// registry uses to find and cache the method.
				const string __id = "getAdvertisingParser.()Lcom/obrevan/mobile/ble/ObrevanBleAdvertisingParser;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Gets or creates the managed peer for the returned object, and TransferLocalRef
				// hands over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ObrevanBleAdvertisingFormatV1']/method[@name='getScanFilters' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ScanFilter>? ScanFilters {
			[Register ("getScanFilters", "()Ljava/util/List;", "GetGetScanFiltersHandler")]
			get {
				const string __id = "getScanFilters.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned java.util.List as a managed IList of ScanFilter, taking
				// ownership of the local reference.
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='ObrevanBleAdvertisingFormatV1']/method[@name='getServiceConfigs' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>? ServiceConfigs {
			[Register ("getServiceConfigs", "()Ljava/util/List;", "GetGetServiceConfigsHandler")]
			get {
				const string __id = "getServiceConfigs.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same list wrapping, here with ObrevanBleGattServiceConfig elements.
				return global::Android.Runtime.JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Registry keyed by this Java class name, through which the constructors and getters
		/// create instances and call methods.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/ObrevanBleAdvertisingFormatV1", typeof (ObrevanBleAdvertisingFormatV1));
	}
}
