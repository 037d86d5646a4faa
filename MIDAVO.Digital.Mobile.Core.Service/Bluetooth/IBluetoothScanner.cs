/*
 * Starts and stops Bluetooth scanning and exposes box discoveries by box id, once or as a stream.
 */
using System;

namespace MIDAVO.Digital.Mobile.Core.Service.Bluetooth
{
    public interface IBluetoothScanner
    {
        bool IsScanning { get; }

        void Start();

        void Stop();

        BoxDiscovery GetBoxDiscovery(string boxId);

        IObservable<BoxDiscovery> GetBoxDiscoveryObservable(string boxId);
    }
}
