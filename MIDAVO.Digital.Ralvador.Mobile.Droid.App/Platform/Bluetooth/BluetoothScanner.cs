/*
 * Runs a Bluetooth LE scan restricted to two service UUIDs and turns matching advertisements into
 * per-box discoveries, each held in a BehaviorSubject keyed by box id. Start resolves the LE
 * scanner and registers this object as the scan callback. OnScanResult tries CreateV2, then
 * CreateV3, and ProcessBoxAdvertisement creates or updates the box's BoxDiscovery and pushes it.
 * Readers take the latest value with GetBoxDiscovery, or subscribe through
 * GetBoxDiscoveryObservable, which may create a subject before the box is ever seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Android.Bluetooth.LE;
using Android.OS;
using Android.Runtime;
using Android.Util;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Platform.Bluetooth
{
    public class BluetoothScanner : ScanCallback, IBluetoothScanner
    {
        /// <summary>
        /// Static, so every instance shares it. It guards _subjects and the IsScanning writes, and
        /// OnScanResult holds it while parsing, so readers wait for an in-flight result.
        /// </summary>
        private static readonly object SyncRoot = new object();
        /// <summary>
        /// Subjects start with a null value, and nothing in this class removes an entry, so each id
        /// that is seen or requested stays mapped.
        /// </summary>
        private readonly Dictionary<string, BehaviorSubject<BoxDiscovery>> _subjects =
            new Dictionary<string, BehaviorSubject<BoxDiscovery>>();

        private readonly ParcelUuid _serviceUuid1 = ParcelUuid.FromString("6e65742e-7470-6ba0-0000-060601810057");
        private readonly ParcelUuid _serviceUuid2 = ParcelUuid.FromString("0000fd5e-0000-1000-8000-00805f9b34fb");

        private Android.Bluetooth.LE.BluetoothLeScanner _bleScanner;


        /// <summary>
        /// Does nothing while a scan is running. If no adapter or LE scanner is available, or
        /// starting throws, the exception is swallowed, IsScanning stays false, and a later call
        /// retries.
        /// </summary>
        public void Start()
        {
            lock (SyncRoot)
            {
                if (IsScanning)
                {
                    return;
                }

                try
                {
                    InitializeScannerAndStartScanning();
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// If StopScan throws, IsScanning stays true, so Start keeps returning early and the next
        /// Stop tries again.
        /// </summary>
        public void Stop()
        {
            lock (SyncRoot)
            {
                if (IsScanning)
                {
                    try
                    {
                        _bleScanner?.StopScan(this);
                        IsScanning = false;
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }
        }

        public bool IsScanning { get; private set; }

        /// <summary>
        /// Returns null when the id has no subject or no advertisement has been processed yet.
        /// Unlike GetBoxDiscoveryObservable it never adds an entry, and a null id makes TryGetValue
        /// throw.
        /// </summary>
        public BoxDiscovery GetBoxDiscovery(string boxId)
        {
            BoxDiscovery boxDiscovery = null;

            lock (SyncRoot)
            {
                if (_subjects.TryGetValue(boxId, out var boxDiscoverySubject))
                    boxDiscoverySubject.TryGetValue(out boxDiscovery);
            }

            return boxDiscovery;
        }

        /// <summary>
        /// Returns null for a null or empty id. This path takes SyncRoot, as the scan callback adds
        /// entries under it.
        /// </summary>
        public IObservable<BoxDiscovery> GetBoxDiscoveryObservable(string boxId)
        {
            IObservable<BoxDiscovery> result = null;

            if (!string.IsNullOrEmpty(boxId))
            {
                lock (SyncRoot)
                {
                    // is there already an entry
                    if (_subjects.TryGetValue(boxId, out var subject))
                    {
                        result = subject;
                    }
                    else
                    {
                        // Subscribers first get null, then the real discovery.
                        // ProcessBoxAdvertisement later finds and reuses this subject.
                        subject = new BehaviorSubject<BoxDiscovery>(default(BoxDiscovery));
                        _subjects.Add(boxId, subject);
                        result = subject;
                    }
                }
            }

            return result;
        }


        private void InitializeScannerAndStartScanning()
        {
            if (InitializeScanner())
            {
                StartScanning();
            }
        }

        /// <summary>
        /// Caches the scanner on first success. A false result means StartScanning is skipped.
        /// </summary>
        private bool InitializeScanner()
        {
            if (_bleScanner == null)
            {
                var bluetoothAdapter = GetBluetoothAdapter();

                if (bluetoothAdapter != null)
                {
                    _bleScanner = bluetoothAdapter.BluetoothLeScanner;
                }
            }

            return _bleScanner != null;
        }

        private void StartScanning()
        {
            if (_bleScanner == null)
            {
                return;
            }

            var scanFilters = CreateScanFilters();

            var scanSettings = new ScanSettings.Builder()
                .Build();

            // Results matching either filter now arrive in OnScanResult. IsScanning is set only if
            // StartScan did not throw.
            _bleScanner.StartScan(scanFilters, scanSettings, this);
            IsScanning = true;
        }

        private List<ScanFilter> CreateScanFilters()
        {
            var scanFilters = new List<ScanFilter>()
            {
                new ScanFilter.Builder().SetServiceUuid(_serviceUuid1).Build(),
                new ScanFilter.Builder().SetServiceUuid(_serviceUuid2).Build()
            };

            return scanFilters;
        }

        private Android.Bluetooth.BluetoothAdapter GetBluetoothAdapter()
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.JellyBeanMr2)
            {
                var bluetoothManager = Android.App.Application.Context.GetSystemService(Android.App.Application.BluetoothService) as
                    Android.Bluetooth.BluetoothManager;

                return bluetoothManager?.Adapter;
            }
            else
            {
                return Android.Bluetooth.BluetoothAdapter.DefaultAdapter;
            }
        }


        public override void OnScanResult([GeneratedEnum] ScanCallbackType callbackType, ScanResult result)
        {
            if (result?.ScanRecord == null)
            {
                return;
            }

            try
            {
                // Holding the lock keeps a concurrent GetBoxDiscoveryObservable from adding the
                // same id between the lookup and the insert in ProcessBoxAdvertisement.
                lock (SyncRoot)
                {
                    BoxAdvertisement boxAdvertisement = CreateV2(result) ?? CreateV3(result);

                    if (boxAdvertisement != null)
                    {
                        ProcessBoxAdvertisement(boxAdvertisement);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Requires SyncRoot to be held. The first advertisement for a box builds a BoxDiscovery
        /// from id, address and RSSI. Later ones update that same object with the new RSSI and
        /// DateTime.Now, so subscribers get the same instance on every OnNext.
        /// </summary>
        private void ProcessBoxAdvertisement(BoxAdvertisement boxAdvertisement)
        {
            // get last discovery
            if (!_subjects.TryGetValue(boxAdvertisement.BoxId, out var boxDiscoverySubject))
            {
                boxDiscoverySubject = new BehaviorSubject<BoxDiscovery>(default(BoxDiscovery));
                _subjects[boxAdvertisement.BoxId] = boxDiscoverySubject;
            }


            // get last entry
            boxDiscoverySubject.TryGetValue(out var boxDiscovery);
            if (boxDiscovery == null)
            {
                // add - first entry
                boxDiscovery = new BoxDiscovery(boxAdvertisement.BoxId, boxAdvertisement.Address,
                    boxAdvertisement.Rssi);
            }
            else
            {
                // update - next entry
                boxDiscovery.Update(boxAdvertisement.Rssi, DateTime.Now);
            }

            // update subject
            boxDiscoverySubject.OnNext(boxDiscovery);
        }

        /// <summary>
        /// Tries each manufacturer data entry in order, passing non-null payloads of at most 8
        /// bytes to BoxAdvertisementV2.Create and stopping at the first result. A null Device skips
        /// parsing, and an exception skips only that entry.
        /// </summary>
        private BoxAdvertisement CreateV2(ScanResult scanResult)
        {
            BoxAdvertisement boxAdvertisement = null;
            SparseArray manufacturerSpecificData = scanResult?.ScanRecord?.ManufacturerSpecificData;
            if (manufacturerSpecificData != null)
            {
                for (var i = 0; i < manufacturerSpecificData.Size(); i++)
                {
                    try
                    {
                        var key = manufacturerSpecificData.KeyAt(i);
                        byte[] data = scanResult.ScanRecord.GetManufacturerSpecificData(key);

                        if (data is {Length: <= 8})
                        {
                            if (scanResult.Device != null)
                            {
                                boxAdvertisement =
                                    BoxAdvertisementV2.Create(data, scanResult.Device.Address, scanResult.Rssi);
                            }

                            if (boxAdvertisement != null)
                            {
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }

            return boxAdvertisement;
        }

        /// <summary>
        /// Finds the first service UUID whose text contains "fd5e", ignoring case. If
        /// AdvertisingDataMap has at least three entries, it parses the value at index 2 in
        /// enumeration order, then stops either way. Unlike CreateV2, a null Device still parses,
        /// with a null address.
        /// </summary>
        private BoxAdvertisement CreateV3(ScanResult scanResult)
        {
            BoxAdvertisement boxAdvertisement = null;

            try
            {
                if (scanResult.ScanRecord != null && scanResult.ScanRecord.ServiceUuids != null)
                {
                    foreach (var serviceId in scanResult.ScanRecord.ServiceUuids)
                    {
                        var id = serviceId.ToString();
                        if (id.Contains("fd5e", StringComparison.OrdinalIgnoreCase))
                        {
                            if (scanResult.ScanRecord.AdvertisingDataMap.Count >= 3)
                            {
                                var secondEntry = scanResult.ScanRecord.AdvertisingDataMap.ElementAt(2).Value;
                                boxAdvertisement = BoxAdvertisementV3.Create(secondEntry, scanResult.Device?.Address,
                                    scanResult.Rssi);
                            }

                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return boxAdvertisement;
        }
    }
}
