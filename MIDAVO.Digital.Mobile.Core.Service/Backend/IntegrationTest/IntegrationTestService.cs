/*
 * Reports the outcome of a remote box trigger to the backend, keyed by a correlation id. It turns
 * the box status into a numeric trigger status and a success flag. The returned value is true only
 * when the backend answers Ok; otherwise Message carries the backend's message or the exception
 * text.
 */
using System;
using System.Threading.Tasks;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Mobile.Core.Service.Box;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.IntegrationTest
{
    public class IntegrationTestService : IIntegrationTestService
    {
        private const int RemoteTriggerStatus = 8;
        private const int RemoteCloseStatus = 9;
        private const int DrawerOpenStatus = 16;

        private readonly IAppDataFactory _appDataFactory;

        public IntegrationTestService(IAppDataFactory appDataFactory)
        {
            _appDataFactory = appDataFactory;
        }

        public async Task<ServiceResult<bool>> SendTriggerResult(Guid correlationId, string boxId, KeyBoxStatus boxStatus,
            string boxFeedback, string errorMessage)
        {
            var result = new ServiceResult<bool>(false);
            // Only Open and Closed count as success; DrawerOpen is reported with status 16 but
            // with success false.
            var success = boxStatus is KeyBoxStatus.Open or KeyBoxStatus.Closed;
            try
            {
                // Any status other than Open, Closed or DrawerOpen is sent as 0.
                var triggerStatus = 0;
                if (boxStatus == KeyBoxStatus.Open)
                {
                    triggerStatus = RemoteTriggerStatus;
                }
                else if (boxStatus == KeyBoxStatus.Closed)
                {
                    triggerStatus = RemoteCloseStatus;
                }
                else if (boxStatus == KeyBoxStatus.DrawerOpen)
                {
                    triggerStatus = DrawerOpenStatus;
                }
                
                var hRes =  await _appDataFactory.SendTriggerResult(correlationId, success, boxId, triggerStatus, boxFeedback, errorMessage);
                if (hRes.Status == ResultStatus.Ok)
                {
                    result = new ServiceResult<bool>(true);
                }
                else
                {
                    // The value stays false and the backend's message is passed on for the caller
                    // to show or log.
                    result.Message = hRes.Message;
                }

            }
            catch (Exception exception)
            {
                result.Message = exception.Message;
            }

            return result;
        }
    }
}
