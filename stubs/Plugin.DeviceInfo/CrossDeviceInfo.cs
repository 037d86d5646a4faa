// Stand-in of Plugin.DeviceInfo for this machine: the device's identity, read from this
// machine (host name, OS version) and reported as the Android host the app runs on.
// Only the members the app calls.
using System;
using System.Reflection;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new DeviceInfoImplementation();
    }

    public class DeviceInfoImplementation : IDeviceInfo
    {
        public string Model { get; set; } = Environment.OSVersion.Platform.ToString();
        public string DeviceName { get; set; } = Environment.MachineName;
        public string Manufacturer { get; set; } = "stand-in";
        public string Version { get; set; } = Environment.OSVersion.Version.ToString();
        public Platform Platform { get; set; } = Platform.Android;
        public string AppVersion { get; set; } =
            (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version?.ToString(3);

        public string GenerateAppId(bool usingPhoneId = false, string prefix = null, string suffix = null)
        {
            var id = usingPhoneId ? DeviceName : Guid.NewGuid().ToString();
            return $"{prefix}{id}{suffix}";
        }
    }
}

namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform
    {
        Unknown,
        Android,
        iOS
    }

    public interface IDeviceInfo
    {
        string Model { get; }
        string DeviceName { get; }
        string Manufacturer { get; }
        string Version { get; }
        Platform Platform { get; }
        string AppVersion { get; }
        string GenerateAppId(bool usingPhoneId = false, string prefix = null, string suffix = null);
    }
}
