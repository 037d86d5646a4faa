// Stand-in of Plugin.BluetoothLE for this machine: the phone's Bluetooth adapter, holding only
// its status (powered on unless set otherwise, or off from the start where the environment
// variable RALVADOR_BLUETOOTH is "off"). Only the members the app calls.
namespace Plugin.BluetoothLE
{
    public enum AdapterStatus
    {
        Unknown,
        Unsupported,
        Unauthorized,
        PoweredOff,
        PoweredOn
    }

    public interface IAdapter
    {
        AdapterStatus Status { get; }
    }

    public class Adapter : IAdapter
    {
        public AdapterStatus Status { get; set; } =
            System.Environment.GetEnvironmentVariable("RALVADOR_BLUETOOTH") == "off" ? AdapterStatus.PoweredOff : AdapterStatus.PoweredOn;
    }

    public static class CrossBleAdapter
    {
        public static IAdapter Current { get; set; } = new Adapter();
    }
}
