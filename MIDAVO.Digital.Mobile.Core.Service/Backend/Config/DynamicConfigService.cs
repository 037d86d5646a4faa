/*
 * Fetches the app's configurable texts (terms, privacy, manual, imprint and support contacts) from
 * the backend, maps the JSON into a DynamicConfigModel, stores it in the local database and
 * returns the stored copy. If the fetch returns a non-Ok status or throws, the method falls back
 * to the copy already in the database. If there is no stored copy either, it returns an empty
 * default model. Each result is tagged with a DataSources value (Server, LocalStorage or
 * LocalFile) so callers can tell where the data came from. The database is the shared state: a
 * successful fetch overwrites what a later fallback will read.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using ResultStatus = MIDAVO.Digital.Global.Core.Common.Shared.DataAccess.ResultStatus;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Config
{
    /// <summary>
    /// Mirrors the backend's configuration JSON; the JsonProperty strings must match the server's
    /// keys, so C# property names can change but the attribute strings cannot.
    /// </summary>
    internal class DynamicConfigDto 
    {
        [JsonProperty("RalvadorGeneralTerms")] public string RalvadorGeneralTerms { get; set; }
        [JsonProperty("RalvadorTerms")] public string RalvadorTerms { get; set; }
        [JsonProperty("RalvadorPrivacy")] public string RalvadorPrivacy { get; set; }
        [JsonProperty("RalvadorManual")] public string RalvadorManual { get; set; }
        [JsonProperty("RalvadorImprint")] public string RalvadorImprint { get; set; }
        [JsonProperty("RalvadorSupportPhone")] public string RalvadorSupportPhone { get; set; }
        [JsonProperty("RalvadorSupportEmail")] public string RalvadorSupportEmail { get; set; }
    }

    public class DynamicConfigService : IDynamicConfigService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IAppDataFactory _appDataFactory;
        private readonly IDatabase _database;

        public DynamicConfigService(IAppDataFactory appDataFactory, IDatabase database,
            IAnalyticsService analyticsService
        )
        {
            _appDataFactory = appDataFactory;
            _database = database;
            _analyticsService = analyticsService;
        }

        public async Task<ServiceResult<DynamicConfigModel>> GetConfigAsync()
        {
            // The result starts with a null model because the fallback block below is triggered by
            // Model == null, so every path that does not set a server model ends there.
            var result = new ServiceResult<DynamicConfigModel>(null);

            try
            {

                var httpClientResult =
                    await _appDataFactory.GetConfiguration();

                // A non-Ok status adds no message and leaves the model null, so control goes
                // straight to the fallback.
                if (ResultStatus.Ok == httpClientResult.Status)
                {
                    // Any exception from parsing or mapping here is caught below and also leads to
                    // the fallback.
                    var dto = JsonConvert.DeserializeObject<DynamicConfigDto>(httpClientResult.Data);
                    
                    var model = new DynamicConfigModel
                    {
                        GeneralTerms = dto.RalvadorGeneralTerms,
                        Terms = dto.RalvadorTerms,
                        Privacy = dto.RalvadorPrivacy,
                        Manual = dto.RalvadorManual,
                        Imprint = dto.RalvadorImprint,
                        SupportEmail = dto.RalvadorSupportEmail,
                        SupportPhone = dto.RalvadorSupportPhone,

                    };

                    // The model is written and then read back, so the returned object is the
                    // stored record carrying the database's Created and Modified values rather
                    // than the freshly built one.
                    _database.CreateOrUpdateDynamicConfiguration(model);
                    model = _database.GetDynamicConfiguration();
                    result = new ServiceResult<DynamicConfigModel>(model)
                    {
                        Created = model.Created,
                        Modified = model.Modified,
                        Source = DataSources.Server
                    };
                }
            }
            catch (Exception exception)
            {
                // The error is tracked and noted, but the fallback below still runs because the
                // model is still null.
                _analyticsService.TrackError(exception);
                result.Message = exception.Message;
            }

            if (result.Model == null)
            {
                // This is the copy saved by an earlier successful fetch.
                var model = _database.GetDynamicConfiguration();
                if (model != null)
                    result = new ServiceResult<DynamicConfigModel>(model)
                    {
                        Created = model.Created,
                        Modified = model.Modified,
                        Source = DataSources.LocalStorage
                    };
                else
                {
                    // Last resort: a default model whose timestamps are whatever its constructor
                    // leaves them as.
                    model = new DynamicConfigModel();
                    result = new ServiceResult<DynamicConfigModel>(model)
                    {
                        Created = model.Created,
                        Modified = model.Modified,
                        Source = DataSources.LocalFile
                    };
                }
            }

            return result;
        }
    }
}
