// Stand-in of Xam.Plugin.Connectivity for this machine: the connection types of this machine's
// network interfaces that are up. Only the members the app calls.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public class Connectivity
    {
        public IEnumerable<ConnectionType> ConnectionTypes => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .Select(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionType.WiFi : ConnectionType.Desktop)
            .Distinct().ToList();
    }

    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType
    {
        Cellular,
        WiFi,
        Desktop,
        Wimax,
        Other,
        Bluetooth
    }
}
