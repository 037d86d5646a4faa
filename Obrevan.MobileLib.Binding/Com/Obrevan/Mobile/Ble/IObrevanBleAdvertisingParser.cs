/*
 * Lets managed code call a Java object that implements the advertising-parser interface, and lets
 * Java call back into a managed implementation. A raw handle is first checked against the
 * interface class and then wrapped. The wrapper keeps a global reference to the object's own
 * runtime class, which serves as its threshold class and as the class the parseAdvertisingData
 * method ID is looked up on. Outbound calls copy the byte array into a new Java array, invoke the
 * Java method, copy the array back and wrap the returned data object. Inbound calls from Java go
 * through a cached delegate that finds the managed peer and marshals in the other direction.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Com.Obrevan.Mobile.Ble {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.obrevan.mobile.ble']/interface[@name='ObrevanBleAdvertisingParser']"
	[Register ("com/obrevan/mobile/ble/ObrevanBleAdvertisingParser", DoNotGenerateAcw=true)]
	internal class IObrevanBleAdvertisingParserInvoker : global::Java.Lang.Object, global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser {

		/// <summary>
		/// Per-type JNI lookup for the Java interface. java_class_ref reads the interface class
		/// handle from it for Validate, while ThresholdClass uses the instance's own class_ref
		/// instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/obrevan/mobile/ble/ObrevanBleAdvertisingParser", typeof (IObrevanBleAdvertisingParserInvoker));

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
			get { return typeof (IObrevanBleAdvertisingParserInvoker); }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. It is created in the
		/// constructor and released in Dispose, and unlike a local reference it stays valid between
		/// JNI calls.
		/// </summary>
		IntPtr class_ref;

		public static new IObrevanBleAdvertisingParser GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IObrevanBleAdvertisingParser> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A handle to an object that does not
		/// implement the interface therefore fails with an InvalidCastException naming its actual
		/// Java class, and no wrapper is produced.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.obrevan.mobile.ble.ObrevanBleAdvertisingParser"));
			return handle;
		}

		/// <summary>
		/// Frees the class global reference and zeroes the field, so a second Dispose does not
		/// delete it again. The base class then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IObrevanBleAdvertisingParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a short-lived local reference. It is promoted to a global
			// reference for later method lookups, and the local one is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_parseAdvertisingData_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and keeps it in a static field, so Java native
		/// registration gets the same instance each time and it stays reachable.
		/// </summary>
		static Delegate GetParseAdvertisingData_arrayBHandler ()
		{
			if (cb_parseAdvertisingData_arrayB == null)
				cb_parseAdvertisingData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseAdvertisingData_arrayB);
			return cb_parseAdvertisingData_arrayB;
		}

		/// <summary>
		/// Entry point when Java calls parseAdvertisingData on a managed implementation. It finds
		/// the managed peer without taking ownership of the caller's reference, copies the Java
		/// array into a managed byte[], calls the managed ParseAdvertisingData, and returns the
		/// result as a new local reference.
		/// </summary>
		static IntPtr n_ParseAdvertisingData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser __this = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.IObrevanBleAdvertisingParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseAdvertisingData (p0));
			// Writes any changes the managed implementation made to p0 back into the caller's Java
			// array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID is cached per wrapper on the first call. It is resolved on class_ref, the
		/// object's concrete class, using the signature that takes byte[] and returns the data
		/// object.
		/// </summary>
		IntPtr id_parseAdvertisingData_arrayB;
		public unsafe global::Com.Obrevan.Mobile.Ble.ObrevanAdvertisingData ParseAdvertisingData (byte[] p0)
		{
			if (id_parseAdvertisingData_arrayB == IntPtr.Zero)
				id_parseAdvertisingData_arrayB = JNIEnv.GetMethodID (class_ref, "parseAdvertisingData", "([B)Lcom/obrevan/mobile/ble/ObrevanAdvertisingData;");
			// Copies the managed array into a fresh Java array for the call. TransferLocalRef then
			// hands the result's local reference to the returned wrapper.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Obrevan.Mobile.Ble.ObrevanAdvertisingData __ret = global::Java.Lang.Object.GetObject<global::Com.Obrevan.Mobile.Ble.ObrevanAdvertisingData> (JNIEnv.CallObjectMethod  (Handle, id_parseAdvertisingData_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			// Copies any writes the Java side made to the array back into p0, then frees the
			// temporary Java array. Both steps happen only when p0 was non-null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}
	}
}
