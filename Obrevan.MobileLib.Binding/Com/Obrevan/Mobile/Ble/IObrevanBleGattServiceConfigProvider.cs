/*
 * Wraps a Java object implementing the GATT service-config provider so its list of service configs
 * can be read from managed code, and lets Java read that list from a managed implementation. The
 * constructor checks the handle against the interface class and keeps a global reference to the
 * object's concrete class. ThresholdClass returns that reference, and the getServiceConfigs method
 * ID is resolved on it. Reading ServiceConfigs calls the Java getter and wraps the returned
 * java.util.List as an IList. The Java-to-managed callback reads the managed property and turns
 * the list into a Java list handle.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Com.Obrevan.Mobile.Ble {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='ObrevanBleGattServiceConfigProvider']"
	[Register ("com/obrevan/mobile/ble/ObrevanBleGattServiceConfigProvider", DoNotGenerateAcw=true)]
	internal class IObrevanBleGattServiceConfigProviderInvoker : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProvider {

		/// <summary>
		/// Per-type JNI lookup for the interface. The class handle it exposes is what Validate
		/// checks instances against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/ble/ObrevanBleGattServiceConfigProvider", typeof (IObrevanBleGattServiceConfigProviderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return typeof (IObrevanBleGattServiceConfigProviderInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set in the constructor,
		/// then released and zeroed in Dispose so a repeated Dispose skips the delete.
		/// </summary>
		IntPtr class_ref;

		public static new IObrevanBleGattServiceConfigProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IObrevanBleGattServiceConfigProvider> (handle, transfer);
		}

		/// <summary>
		/// Throws an InvalidCastException naming the object's actual Java class when the handle
		/// does not implement the interface. It runs as the base-constructor argument, so no
		/// wrapper is created for a mismatched handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.obrevan.mobile.ble.ObrevanBleGattServiceConfigProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IObrevanBleGattServiceConfigProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local. It is turned into a global one for
			// later method lookups, and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getServiceConfigs;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate that Java native registration uses for getServiceConfigs,
		/// and keeps it in a static field so the same instance is reused.
		/// </summary>
		static Delegate GetGetServiceConfigsHandler ()
		{
			if (cb_getServiceConfigs == null)
				cb_getServiceConfigs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceConfigs);
			return cb_getServiceConfigs;
		}

		/// <summary>
		/// Called when Java invokes getServiceConfigs on a managed implementation. It looks up the
		/// managed peer without taking the caller's reference, reads ServiceConfigs, and converts
		/// the IList into a local java.util.List reference for Java.
		/// </summary>
		static IntPtr n_GetServiceConfigs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProvider __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleGattServiceConfigProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.ToLocalJniHandle (__this.ServiceConfigs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getServiceConfigs, resolved against the object's concrete class on first
		/// read and reused on later reads.
		/// </summary>
		IntPtr id_getServiceConfigs;
		public global::System.Collections.Generic.IList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig> ServiceConfigs {
			get {
				if (id_getServiceConfigs == IntPtr.Zero)
					id_getServiceConfigs = JNIEnv.GetMethodID (class_ref, "getServiceConfigs", "()Ljava/util/List;");
				// The Java method returns a raw java.util.List. TransferLocalRef gives its local
				// reference to the JavaList wrapper, whose elements are typed as
				// ObrevanBleGattServiceConfig.
				return  JavaList<global::Com.Obrevan.Mobile.Ble.ObrevanBleGattServiceConfig>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getServiceConfigs), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
