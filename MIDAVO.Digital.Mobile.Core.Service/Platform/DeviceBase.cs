/*
 * Supplies device details for IDevice: a descriptive device string and the app version, both read
 * from the DeviceInfo plugin and cached per instance, plus an installation id kept in app settings
 * through IDatabase. Subclasses supply only the user agent. The installation id is read from the
 * database on each access; when it is absent, it is generated and saved, so later reads return
 * that value.
 */
using System;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public abstract class DeviceBase : IDevice
    {
        private readonly IDatabase _database;
        private string _deviceInfo;
        private string _versionNumber;

        public abstract string UserAgent { get; }

        protected DeviceBase(IDatabase database)
        {
            _database = database;
        }

        public string DeviceInfo
        {
            get
            {
                // The formatted string is never empty, so it is built once per instance on first
                // access.
                if (string.IsNullOrEmpty(_deviceInfo))
                {
                    string model = Plugin.DeviceInfo.CrossDeviceInfo.Current.Model;
                    string deviceName = Plugin.DeviceInfo.CrossDeviceInfo.Current.DeviceName;
                    string manufacturer = Plugin.DeviceInfo.CrossDeviceInfo.Current.Manufacturer;
                    // Null, empty or whitespace-only values become "unknown" so every label in the
                    // string has a value.
                    if (string.IsNullOrEmpty(model) || string.IsNullOrWhiteSpace(model))
                    {
                        model = "unknown";
                    }
                    if (string.IsNullOrEmpty(deviceName) || string.IsNullOrWhiteSpace(deviceName))
                    {
                        deviceName = "unknown";
                    }
                    if (string.IsNullOrEmpty(manufacturer) || string.IsNullOrWhiteSpace(manufacturer))
                    {
                        manufacturer = "unknown";
                    }
                    _deviceInfo = $"Manufacturer: {manufacturer}, Model: {model}, DeviceName: {deviceName}, OS: {Plugin.DeviceInfo.CrossDeviceInfo.Current.Version}, Platform: {Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform}";
                }
                return _deviceInfo;
            }
        }

        public string VersionNumber
        {
            get
            {
                // The version is cached only once the plugin returns a non-empty value; until
                // then, each read asks the plugin again.
                if (string.IsNullOrEmpty(_versionNumber))
                {
                    _versionNumber = Plugin.DeviceInfo.CrossDeviceInfo.Current.AppVersion;
                }
                return _versionNumber;
            }
        }

        public string InstallationId
        {
            get
            {
                // When no settings are stored, a new model is used, and it is saved only if an id
                // has to be generated.
                var appsettings = _database.GetAppSettings() ?? new AppSettingsModel();
                string installationId = appsettings.InstallationId;
                // The first read creates and saves the id; later reads get it back from settings.
                if (string.IsNullOrEmpty(installationId))
                {
                    installationId = Plugin.DeviceInfo.CrossDeviceInfo.Current.GenerateAppId(false, null, null);
                    appsettings.InstallationId = installationId;
                    _database.UpdateAppSettings(appsettings);
                }
                return installationId;
            }
        }
    }
}
