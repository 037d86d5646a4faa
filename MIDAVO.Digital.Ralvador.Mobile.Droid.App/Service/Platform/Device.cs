/*
 * Builds and caches the HTTP user agent: app name, version number and installation id, followed by
 * the platform's http.agent system property. If that path fails, it uses a Dalvik-style string
 * built from the OS version and device model instead.
 */
using Android.OS;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Service.Platform;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    public class Device : DeviceBase
    {
        private string _userAgent = string.Empty;

        public Device(IDatabase database) : base(database)
        {
        }

        public override string UserAgent
        {
            get
            {
                // Recomputed on each read until a non-empty value is stored. After that, the
                // cached string is returned without reading the base-class properties again.
                if (string.IsNullOrEmpty(_userAgent))
                {
                    try
                    {
                        var appName = "ralvador";
                        var appVersion = VersionNumber;
                        var installationId = InstallationId;
                        var platformInfoSinceAndroid5 = Java.Lang.JavaSystem.GetProperty("http.agent");

                        _userAgent =
                            $"{appName.Replace("(", string.Empty).Replace(")", string.Empty).Replace(" ", "-")}/{appVersion} {installationId} {platformInfoSinceAndroid5}";
                    }
                    catch (Java.Lang.Exception)
                    {
                    }

                    // Reached only if the block above threw a Java.Lang.Exception. A completed
                    // interpolation always contains the slash and spaces, so it is never empty,
                    // even when http.agent is null.
                    if (string.IsNullOrEmpty(_userAgent))
                    {
                        try
                        {
                            var appName = "ralvador";
                            var appVersion = VersionNumber;
                            var installationId = InstallationId;

                            var versionInfo = Xamarin.Essentials.DeviceInfo.Version;
                            var versionPhone = Xamarin.Essentials.DeviceInfo.Model;

                            var platformInfoPriorAndroid5 = $"Dalvik/2.1.0 (Linux; U; Android {versionInfo}; {versionPhone})";

                            _userAgent =
                                $"{appName.Replace("(", string.Empty).Replace(")", string.Empty).Replace(" ", "-")}/{appVersion} {installationId} {platformInfoPriorAndroid5}";
                        }
                        catch (Java.Lang.Exception)
                        {
                            // cannot get info
                        }
                    }
                }

                return _userAgent;
            }
        }
    }
}
