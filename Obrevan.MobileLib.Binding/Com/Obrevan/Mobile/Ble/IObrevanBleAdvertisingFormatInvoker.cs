/*
 * Wraps a Java object that implements the advertising format interface, so managed code can read
 * its parser, its scan filter list and its GATT service configuration list. The constructor stores
 * the object's concrete class as a global reference, which Dispose releases. Each getter resolves
 * and caches its JNI method ID against that class, calls Java on every read, and wraps the
 * returned local reference with ownership passed to the wrapper. The static n_ handlers let a
 * managed implementation answer the same three calls from Java, returning new local references
 * that the Java caller owns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Obrevan.Mobile.Ble {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='ObrevanBleAdvertisingFormat']"
	[Register ("com/obrevan/mobile/ble/ObrevanBleAdvertisingFormat", DoNotGenerateAcw=true)]
	internal class IObrevanBleAdvertisingFormatInvoker : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat {
		/// <summary>
		/// Peer metadata for the Java interface type. Validate checks handles against this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/ble/ObrevanBleAdvertisingFormat", typeof (IObrevanBleAdvertisingFormatInvoker));

		/// <summary>
		/// This is the interface class, used only for the instance-of check. Method IDs are looked
		/// up against class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Base-class lookups resolve against the instance's concrete class, not the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this wrapper. It is non-zero from the constructor until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.obrevan.mobile.ble.ObrevanBleAdvertisingFormat"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting it means a second Dispose skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor. A handle that is not a
		/// ObrevanBleAdvertisingFormat throws InvalidCastException before the base class takes
		/// ownership.
		/// </summary>
		public IObrevanBleAdvertisingFormatInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame, then freed so it does not occupy a local table slot.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the callback delegate. The static field creates it once and keeps it reachable
		/// while native code may call it.
		/// </summary>
		static Delegate cb_getAdvertisingParser;
#pragma warning disable 0169
		static Delegate GetGetAdvertisingParserHandler ()
		{
			if (cb_getAdvertisingParser == null)
				cb_getAdvertisingParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdvertisingParser);
			return cb_getAdvertisingParser;
		}

		/// <summary>
		/// DoNotTransfer leaves the caller's this handle untouched. The parser goes back to Java as
		/// a new local reference.
		/// </summary>
		static IntPtr n_GetAdvertisingParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AdvertisingParser);
		}
#pragma warning restore 0169

		IntPtr id_getAdvertisingParser;
		public global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser AdvertisingParser {
			get {
				if (id_getAdvertisingParser == IntPtr.Zero)
					id_getAdvertisingParser = JNIEnv.GetMethodID (class_ref, "getAdvertisingParser", "()Lcom/obrevan/mobile/ble/ObrevanBleAdvertisingParser;");
				// Each read calls Java again and returns a wrapper for the parser found this time.
				// TransferLocalRef lets that wrapper release the reference itself.
				return global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdvertisingParser), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getScanFilters;
#pragma warning disable 0169
		static Delegate GetGetScanFiltersHandler ()
		{
			if (cb_getScanFilters == null)
				cb_getScanFilters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanFilters);
			return cb_getScanFilters;
		}

		static IntPtr n_GetScanFilters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is converted into a new Java list reference for the caller.
			return JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.ToLocalJniHandle (__this.ScanFilters);
		}
#pragma warning restore 0169

		IntPtr id_getScanFilters;
		public global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ScanFilter> ScanFilters {
			get {
				if (id_getScanFilters == IntPtr.Zero)
					id_getScanFilters = JNIEnv.GetMethodID (class_ref, "getScanFilters", "()Ljava/util/List;");
				// The returned Java list is wrapped as an IList, and the wrapper takes ownership
				// of the local reference.
				return JavaList<global::Com.Obrevan.Mobile.Ble.ScanFilter>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getScanFilters), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getServiceConfigs;
#pragma warning disable 0169
		static Delegate GetGetServiceConfigsHandler ()
		{
			if (cb_getServiceConfigs == null)
				cb_getServiceConfigs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServiceConfigs);
			return cb_getServiceConfigs;
		}

		static IntPtr n_GetServiceConfigs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The cast selects the ServiceConfigs member as seen through
			// IObrevanBleGattServiceConfigProvider.
			return JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.ToLocalJniHandle (((global::Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProvider) __this).ServiceConfigs);
		}
#pragma warning restore 0169

		IntPtr id_getServiceConfigs;
		public global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig> ServiceConfigs {
			get {
				if (id_getServiceConfigs == IntPtr.Zero)
					id_getServiceConfigs = JNIEnv.GetMethodID (class_ref, "getServiceConfigs", "()Ljava/util/List;");
				// Like the other getters, this makes a fresh Java call and returns a new list
				// wrapper on every read.
				return JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getServiceConfigs), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
