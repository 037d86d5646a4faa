/*
 * Fetches the dynamic configuration model, wrapped in a ServiceResult.
 */
using MIDAVO.Digital.Mobile.Core.Models;
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Config;

public interface IDynamicConfigService
{
    Task<ServiceResult<DynamicConfigModel>> GetConfigAsync();
}
