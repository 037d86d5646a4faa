/*
 * Declares the backend calls the app layer makes, keyed by user, car or object id.
 * AppApimDataFactory implements it by building a request path and, for writes, a JSON body that
 * its injected client sends. The members share no state and need no call order.
 */
namespace MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces
{
    using System;
    using System.Threading.Tasks;
    using Shared.DataAccess;
    using MIDAVO.Digital.Global.Core.Common.App.Models;
    using MIDAVO.Digital.Global.Core.Common.Shared.Models;

    /// <summary>
    /// Every method returns the raw HTTP result; callers interpret status and parse the payload
    /// themselves.
    /// </summary>
    public interface IAppDataFactory : IDataFactory
    {
        /// <summary>
        /// customLocation is sent unchanged, while UpdateCarData serializes its car profile to
        /// JSON.
        /// </summary>
        Task<HttpClientResult> UpdateCustomLocation(string azureAdObjectId, int carId, string customLocation);
        Task<HttpClientResult> UpdateCarData(string azureAdObjectId, int carId, Shared.Models.CarProfile car);
        Task<HttpClientResult> UpdateUserProfile(string azureId, object profile);
        Task<HttpClientResult> ChangeUserPassword(int userId, string oldPassword, string newPassword);
        Task<HttpClientResult> GetDistance(CarDistance distanceParameters);
        Task<HttpClientResult> GetLastCarEvent(int carId);

        /// <summary>
        /// skip and count are placed in the path, so skip 0 and count 10 asks for the first ten
        /// logbook entries.
        /// </summary>
        Task<HttpClientResult> GetCarEvents(int carId, int userId, int skip, int count);
        Task<HttpClientResult> ChangeEndUserPermissions(Shared.Models.EndUserPermissions permissions);
        /// <summary>
        /// Both the car id and the user ids travel in the body of a DELETE to
        /// users/permissions/remove, not in the path.
        /// </summary>
        Task<HttpClientResult> DeleteEndUserPermissions(int carId, int[] userIds);
        Task<HttpClientResult> GetCars(int userId);

        /// <summary>
        /// Shares the users/{userId}/cars route with GetCars and adds a trailing "future" segment.
        /// </summary>
        Task<HttpClientResult> GetCarsWithFutureAssignments(int userId);
        Task<HttpClientResult> GetEndUsers(int carId);
        Task<HttpClientResult> GetConfiguration();
        /// <summary>
        /// The implementation places this value directly in the request path.
        /// </summary>
        Task<HttpClientResult> GetOAuthToken(string email);
        Task<HttpClientResult> TrackEvent(string eventDataJson);
        Task<HttpClientResult> CreateEndUser(string oid, string firstName, string lastName, string email);
        Task<HttpClientResult> DeleteEndUser(string oid, string idp, string idpAccessToken);
        Task<HttpClientResult> GetCar(int userId, int carId);
        Task<HttpClientResult> GetEndUserByObjectId_App(string objectId);
        Task<HttpClientResult> RegisterEndUserForPushNotifications(string endUserObjectId, PushNotificationReceiverType pushNotificationReceiverType, string pushNotificationReceiverId);
        Task<HttpClientResult> GetAppCarTelemetryDataBySerialNumber(string serialNumber);
        Task<HttpClientResult> GetAppCarTelemetryDataByCarId(int carId);
        /// <summary>
        /// fwVersion is a long written as plain digits, so 1020300 gives
        /// Firmware/{manufacturerId}/{fwType}/1020300.
        /// </summary>
        Task<HttpClientResult> GetFirmwareInfoList(int manufacturerId, string fwType, long fwVersion);

        /// <summary>
        /// The end user goes as the JSON body; the Guid goes in the path.
        /// </summary>
        Task<HttpClientResult> AcceptInvitation(EndUser endUser, Guid invitationGuid);
        Task<HttpClientResult> CreateInvitation(int userId, int carId);
        Task<HttpClientResult> UpdateKeyInfo(int userId, string installationId, string json);
        /// <summary>
        /// Uses the same obrevan/keys path as UpdateKeyInfo, but with DELETE and only the user and
        /// device ids.
        /// </summary>
        Task<HttpClientResult> DeleteKeyInfo(int userId, string installationId);
        /// <summary>
        /// errorMessage is sent with the result, as the reason of a failed trigger.
        /// </summary>
        Task<HttpClientResult> SendTriggerResult(Guid correlationId,
            bool success, string boxId, int boxState, string boxFeedback, string errorMessage);
        Task<HttpClientResult> SendLocations(int carId, string json);

        /// <summary>
        /// The version is wrapped as a FirmwareVersion property and sent by PUT to
        /// cars/{carId}/products/box.
        /// </summary>
        Task<HttpClientResult> SendFirmwareVersion(int carId, string firmwareVersion);
        
        /// <summary>
        /// The car id goes in the JSON body rather than the path.
        /// </summary>
        Task<HttpClientResult> CarApiLockAsync(int carId);
        Task<HttpClientResult> CarApiUnlockAsync(int carId);
    }
}
