/*
 * Supplies firmware lists from two places. One is the backend list, requested for a fixed
 * manufacturer, firmware type and minimum version. The other is a list bundled as an embedded JSON
 * resource. The backend list is reduced to FirmwareInfoModel entries that have a release date. Any
 * failure there yields a result whose list is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Mobile.Core.Models.Firmware;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware.Dto;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware
{
    public class FirmwareService : IFirmwareService
    {
        private const int BoxManufacturerId = 87;
        private const string BoxFirmwareType = "WMA2.2";
        /// <summary>
        /// The underscore is only a digit separator; the value is 1000002.
        /// </summary>
        private const long BoxFirmwareVersionMin = 1000_002L;
        private readonly IAppDataFactory _appDataFactory;
        public FirmwareService(IAppDataFactory appDataFactory)
        {
            _appDataFactory = appDataFactory;
        }

        public async Task<ServiceResult<List<FirmwareInfoModel>>> GetFirmwareInfos()
        {
            var result = new ServiceResult<List<FirmwareInfoModel>>(null);
            // Exceptions are swallowed without a message, so callers see a null Model exactly as
            // they do for a non-Ok status.
            try
            {
                HttpClientResult hcRes = await _appDataFactory.GetFirmwareInfoList(
                    BoxManufacturerId,
                    BoxFirmwareType,
                    BoxFirmwareVersionMin);
                if (ResultStatus.Ok == hcRes.Status)
                {
                    var dtos = JsonConvert.DeserializeObject<List<FirmwareInfoDto>>(hcRes.Data);
                    // Entries without a ReleaseDate are dropped first, so the .Value read below
                    // never meets null. For example, three entries where one has a null date yield
                    // two models.
                    var models = dtos.Where(x => x.ReleaseDate.HasValue)
                        .Select(x => new FirmwareInfoModel(
                            x.Id,
                            x.VersionCode,
                            x.ReleaseDate!.Value)).ToList();
                    result = new ServiceResult<List<FirmwareInfoModel>>(models);
                }
            }
            catch (Exception e)
            {
                // ignored
            }

            return result;
        }

        public Task<ServiceResult<List<TkFirmwareInfo>>> GetFirmwares()
        {
            // This method has no try/catch and is not async, so any exception from reading or
            // parsing the resource is thrown directly to the caller instead of being wrapped in
            // the Task.
            var jsonString = ResourceHelper.ReadResourceAsString("firmwares_fkfw1.json");
            var firmwares = JsonConvert.DeserializeObject<List<TkFirmwareInfo>>(jsonString);
            var result = new ServiceResult<List<TkFirmwareInfo>>(firmwares);
            return Task.FromResult(result);
        }
    }
}
