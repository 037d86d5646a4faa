// Stand-in of the Android host for this machine: Bluetooth types the lock SDK binding names.
using System;
using Android.Runtime;

namespace Android.Bluetooth
{
	[Register ("android/bluetooth/BluetoothGatt", DoNotGenerateAcw = true)]
	public class BluetoothGatt : Java.Lang.Object
	{
		protected BluetoothGatt (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/bluetooth/BluetoothGattCallback", DoNotGenerateAcw = true)]
	public abstract class BluetoothGattCallback : Java.Lang.Object
	{
		protected BluetoothGattCallback () { }
		protected BluetoothGattCallback (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Bluetooth.LE
{
	[Register ("android/bluetooth/le/ScanFilter", DoNotGenerateAcw = true)]
	public sealed class ScanFilter : Java.Lang.Object
	{
		internal ScanFilter (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Nfc
{
	[Register ("android/nfc/Tag", DoNotGenerateAcw = true)]
	public sealed class Tag : Java.Lang.Object
	{
		internal Tag (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
