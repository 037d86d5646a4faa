/*
 * Gets box firmware info for a manufacturer id, firmware type and firmware version.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Product;

public interface IProductService
{
    Task<ServiceResult<List<BoxFirmwareInfo>>> GetFirmwareInfoList(int manufacturerId, string fwType, long fwVersion);
}
