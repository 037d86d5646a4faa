namespace MIDAVO.Digital.Mobile.Core.Service.Configuration
{
    /// <summary>
    /// Read-only settings for the backend API, B2C sign-in, Obrevan and firmware versions.
    /// </summary>
    public interface IConfigurationService
    {
        string ApiManagementBaseUri { get; }

        string ApiManagementSubscriptionKey { get; }

        string B2CClientId { get; }

        string B2CUserFlowSignUpSignIn { get; }

        string B2CUserFlowPasswordReset { get; }

        string B2CAuthority { get; }

        string ObrevanServiceBaseUrl { get; }

        string ObrevanTenantId { get; }

        /// <summary>
        /// The lock vendor's token exchange endpoint (ObrevanTokenExchangeManager.TokenUrl).
        /// </summary>
        string ObrevanTokenUrl { get; }

        string ObrevanBleUuid { get; }

        string LatestFirmwareVersion { get; }

        /// <summary>
        /// The numeric counterpart of LatestFirmwareVersion, for comparing versions by value.
        /// </summary>
        long LatestFirmwareVersionCode { get; }

        /// <summary>
        /// Builds the invitation text around the given link.
        /// </summary>
        string InvitationTemplate(string link);
    }
}
