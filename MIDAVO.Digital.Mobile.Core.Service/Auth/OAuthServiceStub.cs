/*
 * Returns fixed claim values without contacting an identity provider. Both acquire calls give a
 * new result with one fixed object id and empty strings for the other five claims, and clearing
 * the cache does nothing.
 */
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

public class OAuthServiceStub : IOAuthService
{
    public Task<ServiceResult<TokenClaimValues>> AcquireToken()
    {
        var serviceResult = new ServiceResult<TokenClaimValues>(new TokenClaimValues("59922ab8-cfe7-4661-95b6-e91974e44b26", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty));
        return Task.FromResult(serviceResult);
    }

    public Task<ServiceResult<TokenClaimValues>> AcquireTokenSilent(string azureObjectId)
    {
        return AcquireToken();
    }

    public Task ClearTokenCacheAsync()
    {
        return Task.CompletedTask;
    }
}
