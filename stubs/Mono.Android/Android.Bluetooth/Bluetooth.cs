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

namespace Android.Bluetooth
{
	[Register ("android/bluetooth/BluetoothManager", DoNotGenerateAcw = true)]
	public sealed class BluetoothManager : Java.Lang.Object
	{
		internal static readonly BluetoothManager Instance = new BluetoothManager ();
		public BluetoothAdapter Adapter => BluetoothAdapter.DefaultAdapter;
	}

	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		BluetoothAdapter () { }
		public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter ();
		/// <summary>
		/// The same scanner is returned whether or not Bluetooth is on, while Android gives null
		/// when Bluetooth is off.
		/// </summary>
		public Android.Bluetooth.LE.BluetoothLeScanner BluetoothLeScanner { get; } = new Android.Bluetooth.LE.BluetoothLeScanner ();
	}

	[Register ("android/bluetooth/BluetoothDevice", DoNotGenerateAcw = true)]
	public sealed class BluetoothDevice : Java.Lang.Object
	{
		public BluetoothDevice (string address) => Address = address;
		public string Address { get; }
	}
}

namespace Android.Bluetooth.LE
{
	[Register ("android/bluetooth/le/ScanFilter", DoNotGenerateAcw = true)]
	public sealed class ScanFilter : Java.Lang.Object
	{
		internal ScanFilter (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		ScanFilter () { }

		public Android.OS.ParcelUuid ServiceUuid { get; private set; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly ScanFilter filter = new ScanFilter ();
			public Builder SetServiceUuid (Android.OS.ParcelUuid serviceUuid) { filter.ServiceUuid = serviceUuid; return this; }
			public ScanFilter Build () => filter;
		}
	}

	[Register ("android/bluetooth/le/ScanSettings", DoNotGenerateAcw = true)]
	public sealed class ScanSettings : Java.Lang.Object
	{
		public sealed class Builder : Java.Lang.Object
		{
			public ScanSettings Build () => new ScanSettings ();
		}
	}

	public enum ScanCallbackType { AllMatches = 1, FirstMatch = 2, MatchLost = 4 }

	[Register ("android/bluetooth/le/ScanCallback", DoNotGenerateAcw = true)]
	public abstract class ScanCallback : Java.Lang.Object
	{
		public virtual void OnScanResult (ScanCallbackType callbackType, ScanResult result) { }
	}

	[Register ("android/bluetooth/le/ScanRecord", DoNotGenerateAcw = true)]
	public sealed class ScanRecord : Java.Lang.Object
	{
		public Android.Util.SparseArray ManufacturerSpecificData { get; } = new Android.Util.SparseArray ();
		public byte[] GetManufacturerSpecificData (int manufacturerId) => ManufacturerData.TryGetValue (manufacturerId, out var data) ? data : null;
		internal System.Collections.Generic.Dictionary<int, byte[]> ManufacturerData { get; } = new System.Collections.Generic.Dictionary<int, byte[]> ();
		public ScanRecord () { }
		/// <summary>An advertisement with one manufacturer-data entry.</summary>
		public ScanRecord (int manufacturerId, byte[] data)
		{
			ManufacturerSpecificData.Put (manufacturerId, null);
			ManufacturerData [manufacturerId] = data;
		}
		public System.Collections.Generic.IList<Android.OS.ParcelUuid> ServiceUuids { get; set; }
		public System.Collections.Generic.IDictionary<int, byte[]> AdvertisingDataMap { get; } = new System.Collections.Generic.Dictionary<int, byte[]> ();
	}

	[Register ("android/bluetooth/le/ScanResult", DoNotGenerateAcw = true)]
	public sealed class ScanResult : Java.Lang.Object
	{
		public ScanResult (BluetoothDevice device, ScanRecord scanRecord, int rssi)
		{
			Device = device;
			ScanRecord = scanRecord;
			Rssi = rssi;
		}
		public BluetoothDevice Device { get; }
		public ScanRecord ScanRecord { get; }
		public int Rssi { get; }
	}

	/// <summary>The BLE scanner; this machine has no radio: a scan hears what <see cref="InReach"/> gives (the lock stand-in's locks in reach), once a second.</summary>
	[Register ("android/bluetooth/le/BluetoothLeScanner", DoNotGenerateAcw = true)]
	public sealed class BluetoothLeScanner : Java.Lang.Object
	{
		internal BluetoothLeScanner () { }
		public ScanCallback Callback { get; private set; }
		public static Func<System.Collections.Generic.IEnumerable<ScanResult>> InReach { get; set; }
		/// <summary>
		/// Filters and settings are ignored here. Every result InReach yields goes to the callback
		/// as AllMatches, once a second, on a pool thread. Android delivers only the results that
		/// match the filters.
		/// </summary>
		public void StartScan (System.Collections.Generic.IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback)
		{
			Callback = callback;
			System.Threading.Tasks.Task.Run (async () => {
				for (; Callback == callback; await System.Threading.Tasks.Task.Delay (1000))
					foreach (var result in InReach?.Invoke () ?? Array.Empty<ScanResult> ())
						callback.OnScanResult (ScanCallbackType.AllMatches, result);
			});
		}
		/// <summary>
		/// The argument is ignored and whichever scan is running stops. Its loop ends at its next
		/// check, so a batch already being delivered still finishes.
		/// </summary>
		public void StopScan (ScanCallback callback) => Callback = null;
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
