using System.Collections.Generic;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models.Firmware;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware;

public interface IFirmwareService
{
    /// <summary>
    /// Firmware info comes from the backend; the Obrevan firmware list has its own call.
    /// </summary>
    Task<ServiceResult<List<FirmwareInfoModel>>> GetFirmwareInfos();

    Task<ServiceResult<List<TkFirmwareInfo>>> GetFirmwares();
}
