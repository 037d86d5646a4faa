using System;
using System.IO;
using Newtonsoft.Json;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Configuration
{
    /// <summary>
    /// The app's settings, read from the settings file shipped with the app (Assets/settings.json).
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        private const string SettingsFile = "Assets/settings.json";

        public ConfigurationService()
        {
            JsonConvert.PopulateObject(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, SettingsFile)), this);
        }

        [JsonProperty] public string ApiManagementBaseUri { get; private set; }
        [JsonProperty] public string ApiManagementSubscriptionKey { get; private set; }
        [JsonProperty] public string B2CClientId { get; private set; }
        [JsonProperty] public string B2CUserFlowSignUpSignIn { get; private set; }
        [JsonProperty] public string B2CUserFlowPasswordReset { get; private set; }
        [JsonProperty] public string B2CAuthority { get; private set; }
        [JsonProperty] public string ObrevanServiceBaseUrl { get; private set; }
        [JsonProperty] public string ObrevanTenantId { get; private set; }
        [JsonProperty] public string ObrevanTokenUrl { get; private set; }
        [JsonProperty] public string ObrevanBleUuid { get; private set; }
        [JsonProperty] public string LatestFirmwareVersion { get; private set; }
        [JsonProperty] public long LatestFirmwareVersionCode { get; private set; }
        [JsonProperty("InvitationTemplate")] private string InvitationTemplateFormat { get; set; }

        public string InvitationTemplate(string link) => string.Format(InvitationTemplateFormat ?? "{0}", link);
    }
}
