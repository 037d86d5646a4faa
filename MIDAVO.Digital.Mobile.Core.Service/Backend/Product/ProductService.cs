using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using Newtonsoft.Json;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Product
{
    /// <seealso cref="MIDAVO.Digital.Mobile.Core.Service.Backend.Product.IProductService" />
    public class ProductService : IProductService
    {
        private readonly IAnalyticsService _analyticsService;

        private readonly IAppDataFactory _appDataFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductService"/> class.
        /// </summary>
        /// <param name="appDataFactory">The application data factory.</param>
        /// <param name="analyticsService">The analytics service.</param>
        public ProductService(IAppDataFactory appDataFactory, IAnalyticsService analyticsService)
        {
            this._appDataFactory = appDataFactory;

            this._analyticsService = analyticsService;
        }

        /// <summary>
        /// Gets the firmware information list.
        /// </summary>
        /// <param name="manufacturerId">The manufacturer identifier.</param>
        /// <param name="fwType">Type to chose.</param>
        /// <param name="fwVersion">Machine firmware version.</param>
        /// <returns>ServiceResult containing List of firmware information for boxes if successful, otherwise: Error message.</returns>
        public async Task<ServiceResult<List<BoxFirmwareInfo>>> GetFirmwareInfoList(
            int manufacturerId,
            string fwType,
            long fwVersion)
        {
            try
            {
                var fwListResult =
                    await this._appDataFactory.GetFirmwareInfoList(
                        manufacturerId,
                        fwType,
                        fwVersion);

                // The response is deserialized before its status is checked, so a malformed body
                // on a failed request throws, and that case is then handled in the catch.
                var fwList =
                    JsonConvert.DeserializeObject<List<BoxFirmwareInfo>>(fwListResult.Data);

                // A failure or an empty body gives an empty list, never null. Callers cannot tell
                // this apart from a server that has no firmware entries.
                if (fwListResult.Status == ResultStatus.Error || fwList == null)
                {
                    return new ServiceResult<List<BoxFirmwareInfo>>(
                        new List<BoxFirmwareInfo>());
                }
                else
                    return new ServiceResult<List<BoxFirmwareInfo>>(fwList)
                    {
                        Source = DataSources.Server
                    };
            }
            catch (Exception ex)
            {
                // An exception is tracked and also turned into an empty list. The caller never
                // receives an error message.
                this._analyticsService.TrackError(ex);

                return
                    new ServiceResult<List<BoxFirmwareInfo>>(new List<BoxFirmwareInfo>());
            }
        }
    }
}
