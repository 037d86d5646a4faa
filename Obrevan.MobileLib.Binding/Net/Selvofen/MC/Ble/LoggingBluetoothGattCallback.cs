/*
 * Makes the Java class LoggingBluetoothGattCallback, a BluetoothGattCallback built from a tag
 * string and an inner callback, usable and subclassable from managed code. The public constructor
 * creates the Java instance and binds it to this object. OnConnectionUpdated calls the Java
 * method. When Java raises onConnectionUpdated on an object with a managed peer, the n_ handler
 * finds that peer and calls its OnConnectionUpdated, so a managed override receives the event.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Selvofen.MC.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='LoggingBluetoothGattCallback']"
	[global::Android.Runtime.Register ("net/selvofen/mc/ble/LoggingBluetoothGattCallback", DoNotGenerateAcw=true)]
	public class LoggingBluetoothGattCallback : global::Android.Bluetooth.BluetoothGattCallback {
		/// <summary>
		/// The new modifier hides the base class's class_ref, so code in this type resolves to this
		/// Java class.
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
		/// Wraps an existing Java object from its handle without creating a new instance.
		/// </summary>
		protected LoggingBluetoothGattCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='LoggingBluetoothGattCallback']/constructor[@name='LoggingBluetoothGattCallback' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.bluetooth.BluetoothGattCallback']]"
		[Register (".ctor", "(Ljava/lang/String;Landroid/bluetooth/BluetoothGattCallback;)V", "")]
		public unsafe LoggingBluetoothGattCallback (string? tag, global::Android.Bluetooth.BluetoothGattCallback? inner) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this managed peer is only
			// being attached to it, so creating another Java instance would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			// The tag becomes a Java string local reference, which is deleted in the finally block
			// even if construction throws.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				// A null inner is passed as a null Java reference.
				__args [1] = new JniArgumentValue ((inner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inner).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Landroid/bluetooth/BluetoothGattCallback;)V", this.GetType (), __args);
				// The handle is attached between the start and finish steps so the managed peer is
				// bound before construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Landroid/bluetooth/BluetoothGattCallback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				// Keeps inner reachable until the JNI call has used its handle.
				GC.KeepAlive (inner);
			}
		}

		static Delegate cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIII;
#pragma warning disable 0169
		static Delegate GetOnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIIIHandler ()
		{
			if (cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIII == null)
				cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIII_V) n_OnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIII);
			return cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIII;
		}

		static void n_OnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, int interval, int latency, int timeout, int status)
		{
			// Both objects are owned by the Java caller, so neither handle is transferred.
			var __this = global::Java.Lang.Object.GetObject<Net.Selvofen.MC.Ble.LoggingBluetoothGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionUpdated (gatt, interval, latency, timeout, status);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.selvofen.mc.ble']/class[@name='LoggingBluetoothGattCallback']/method[@name='onConnectionUpdated' and count(parameter)=5 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onConnectionUpdated", "(Landroid/bluetooth/BluetoothGatt;IIII)V", "GetOnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIIIHandler")]
		public virtual unsafe void OnConnectionUpdated (global::Android.Bluetooth.BluetoothGatt? gatt, int interval, int latency, int timeout, int status)
		{
			// The call goes through the peer-members table by name and signature, so a managed
			// subclass that calls this base method reaches the Java implementation rather than
			// itself.
			try {
				var __args = stackalloc JniArgumentValue [5];
				// A null gatt is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue (interval);
				__args [2] = new JniArgumentValue (latency);
				__args [3] = new JniArgumentValue (timeout);
				__args [4] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onConnectionUpdated.(Landroid/bluetooth/BluetoothGatt;IIII)V", this, __args);
			} finally {
				// Keeps gatt alive until the Java call has finished with its handle.
				GC.KeepAlive (gatt);
			}
		}

		/// <summary>
		/// Peer-members registry for this Java class. It serves class_ref, ThresholdClass, instance
		/// creation and method calls.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/selvofen/mc/ble/LoggingBluetoothGattCallback", typeof (LoggingBluetoothGattCallback));
	}
}
