/*
 * Lets callers get token claim values interactively or from a cached account, and clear cached
 * accounts.
 */
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

public interface IOAuthService
{
    Task<ServiceResult<TokenClaimValues>> AcquireToken();

    Task<ServiceResult<TokenClaimValues>> AcquireTokenSilent(string azureObjectId);

    Task ClearTokenCacheAsync();
}
