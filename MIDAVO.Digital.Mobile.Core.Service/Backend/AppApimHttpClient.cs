using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Platform;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend
{
    /// <summary>
    /// The app's backend client: the gateway address and key come from the configuration, the
    /// user agent from the device, and each HttpClient from the platform's factory.
    /// </summary>
    public class AppApimHttpClient : ApimHttpClient
    {
        public AppApimHttpClient(IConfigurationService configurationService, IDevice device, IHttpClientFactory httpClientFactory)
            : base(configurationService.ApiManagementBaseUri, configurationService.ApiManagementSubscriptionKey,
                device.UserAgent, null, httpClientFactory.Create)
        {
        }
    }
}
