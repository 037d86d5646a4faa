/*
 * Builds the requests the app sends to its backend. Each public method turns its arguments into a
 * relative URL path and, where needed, a JSON string body. It then hands both to the one injected
 * IHttpClient and returns that client's HttpClientResult unchanged. The client is the only state
 * kept, so calls need no particular order. Nothing here parses responses or catches exceptions;
 * callers check the result and handle failures. Bodies are built in one of three ways: by
 * JsonConvert serialization of model objects, by JObject literals for ad-hoc payloads, or by
 * passing a caller's string through as given.
 */
namespace MIDAVO.Digital.Global.Core.Common.App.DataAccess
{
    using DataFactoryInterfaces;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Shared.DataAccess;
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class AppApimDataFactory : IAppDataFactory
    {
        #region Private Variables

        /// <summary>
        /// Every method sends through this client. The paths passed are relative, so how they
        /// become full addresses is up to the IHttpClient implementation.
        /// </summary>
        private readonly IHttpClient _httpClient;

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor does not check for null, so a null client only fails with a
        /// NullReferenceException when the first request is sent.
        /// </summary>
        public AppApimDataFactory(IHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        #endregion

        public async Task<HttpClientResult> UpdateCustomLocation(string azureId, int carId, string customLocation)
        {
            // customLocation is sent as the raw body string without JSON serialization, so its
            // format is whatever the caller passes.
            var requestUrl = $"cars/{carId}/CustomLocation/{azureId}";
            return await _httpClient.PutAsync(requestUrl, customLocation);
        }
        public async Task<HttpClientResult> UpdateCarData(string azureId, int carId, Shared.Models.CarProfile car)
        {
            var url = $"users/{azureId}/cars/{carId}";
            return await _httpClient.PutAsync(url, JsonConvert.SerializeObject(car));
        }

        public async Task<HttpClientResult> UpdateUserProfile(string azureId, object profile)
        {
            // azureId goes into the path exactly as given, so it must already be URL-safe.
            var url = "users/" + azureId;
            // profile is typed object, so the runtime type of whatever is passed decides which
            // public properties end up in the JSON.
            var json = JsonConvert.SerializeObject(profile);
            var result = await _httpClient.PutAsync(url, json);
            return result;

        }

        public async Task<HttpClientResult> ChangeUserPassword(int userId, string oldPassword, string newPassword)
        {
            // These property names form the request payload; for example, userId 42 yields a body
            // of {"UserId": 42, "CurrentPassword": ..., "NewPassword": ...}.
            var jsonObject = new JObject
            {
                { "UserId", userId },
                { "CurrentPassword", oldPassword },
                { "NewPassword", newPassword }

            };
            var json = jsonObject.ToString();
            var result = await _httpClient.PutAsync("users/password", json);
            return result;
        }

        public async Task<HttpClientResult> GetDistance(App.Models.CarDistance distanceParameters)
        {
            var json = JsonConvert.SerializeObject(distanceParameters);
            // The parameters travel as a POST body, which GetAsync cannot carry; the caller parses
            // the distance out of the returned result.
            var result = await _httpClient.PostAsync("distances", json);

            return result;
        }
        public async Task<HttpClientResult> ChangeEndUserPermissions(Shared.Models.EndUserPermissions permissions)
        {
            var json = JsonConvert.SerializeObject(permissions);
            var result = await _httpClient.PutAsync("users/permissions/change", json);
            return result;
        }

        public async Task<HttpClientResult> DeleteEndUserPermissions(int carId, int[] userIds)
        {
            var url = $"users/permissions/remove";
            // The int array becomes a JSON array: carId 5 with userIds {1, 2} gives {"CarId": 5,
            // "EndUserIds": [1, 2]}, sent as the body of a DELETE.
            var json = new JObject(new JProperty("CarId", carId), new JProperty("EndUserIds", userIds)).ToString();
            var result = await _httpClient.DeleteAsync(url, json);

            return result;
        }

        public async Task<HttpClientResult> GetLastCarEvent(int carId)
        {
            var requestUrl = $"cars/{carId}/events/last";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetCarEvents(int carId, int userId, int skip, int count)
        {
            // The paging values go into the path unchecked: userId 7, carId 3, skip 20 and count
            // 10 give users/7/cars/3/logbook/20/10.
            var requestUrl = $"users/{userId}/cars/{carId}/logbook/{skip}/{count}";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetCar(int userId, int carId)
        {
            var requestUrl = $"users/{userId}/car/{carId}";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetCars(int userId)
        {
            var requestUrl = $"users/{userId}/cars";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetCarsWithFutureAssignments(int userId)
        {
            var requestUrl = $"users/{userId}/cars/future";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetEndUsers(int carId)
        {
            var requestUrl = $"cars/{carId}/users";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetConfiguration()
        {
            var requestUrl = "configuration";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetAppCarTelemetryDataBySerialNumber(string serialNumber)
        {
            // serialNumber is appended unescaped, so it must not contain characters that would
            // change the path.
            var requestUrl = "TelemetryData/" + serialNumber;
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetAppCarTelemetryDataByCarId(int carId)
        {
            var requestUrl = $"TelemetryDataByCarId/{carId}";
            return await _httpClient.GetAsync(requestUrl);
        }


        public async Task<HttpClientResult> CreateEndUser(string oid, string firstName, string lastName, string email)
        {
            // oid is stored as AzureId, and the AppEndUser property names decide the JSON keys of
            // the new user.
            var dto = new Models.AppEndUser
            {
                FirstName = firstName,
                LastName = lastName,
                AzureId = oid,
                EmailAddress = email
            };
            var json = JsonConvert.SerializeObject(dto);
            return await _httpClient.PostAsync("users", json);
        }

        public async Task<HttpClientResult> DeleteEndUser(string oid, string idp, string idpAccessToken)
        {
            string requestUrl = "users/oid/" + oid;
            // The identity provider name and its access token travel in the DELETE body rather
            // than in the URL.
            string body = new JObject(new JProperty("idp", idp), new JProperty("idpAccessToken", idpAccessToken)).ToString();
            var result = await _httpClient.DeleteAsync(requestUrl, body);

            return result;
        }

        public async Task<HttpClientResult> GetOAuthToken(string obrevanUserIdWithMail)
        {
            var requestUrl = "ObrevanToken/" + obrevanUserIdWithMail;
            var result = await _httpClient.GetAsync(requestUrl);

            return result;
        }

        public async Task<HttpClientResult> TrackEvent(string eventDataJson)
        {
            var requestUrl = "TrackEvent";
            // eventDataJson is forwarded unchanged; no serialization or validation happens here.
            return await _httpClient.PostAsync(requestUrl, eventDataJson);
        }
        public async Task<HttpClientResult> GetEndUserByObjectId_App(string azureId)
        {
            var requestUrl = "users/oid/" + azureId;
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> GetFirmwareInfoList(int manufacturerId, string fwType, long fwVersion)
        {
            // All three values become path segments; for example, 3, "box" and 1020 give
            // Firmware/3/box/1020.
            var requestUrl = $"Firmware/{manufacturerId}/{fwType}/{fwVersion}";
            return await _httpClient.GetAsync(requestUrl);
        }

        public async Task<HttpClientResult> RegisterEndUserForPushNotifications(
            string azureId, 
            PushNotificationReceiverType pushNotificationReceiverType,
            string pushNotificationReceiverId)
        {
            var requestUrl = "users/" + azureId + "/pushNotifications";
            // Newtonsoft writes a Tuple as {"Item1": ..., "Item2": ...}, so IOS with receiver id
            // "abc" is sent as {"Item1": 1, "Item2": "abc"}.
            var body = JsonConvert.SerializeObject(new Tuple<short, string>((short)pushNotificationReceiverType, pushNotificationReceiverId));
            var result = await _httpClient.PostAsync(requestUrl, body);

            return result;
        }

        public async Task<HttpClientResult> UpdateKeyInfo(int userId, string installationId, string json)
        {
            var requestUrl = "obrevan/keys";
            // json is stored as a string value, not as nested JSON, so its quotes are escaped
            // inside ObrevanKeyList.
            string body = new JObject(
                new JProperty("EndUserId", userId),
                new JProperty("MobileDeviceId", installationId),
                new JProperty("ObrevanKeyList", json)).ToString();

            var result = await _httpClient.PostAsync(requestUrl, body);
            return result;
        }

        public async Task<HttpClientResult> DeleteKeyInfo(int userId, string installationId)
        {
            var requestUrl = "obrevan/keys";
            // This uses the same path as UpdateKeyInfo but with DELETE, and it identifies the key
            // set only by user and device.
            string body = new JObject(new JProperty("EndUserId", userId), new JProperty("MobileDeviceId", installationId)).ToString();
            var result = await _httpClient.DeleteAsync(requestUrl, body);

            return result;
        }

        public async Task<HttpClientResult> AcceptInvitation(Shared.Models.EndUser endUser, Guid invitationGuid)
        {
            // The N format gives 32 hex digits with no hyphens or braces.
            string requestUrl = $"Invitation/Accept/{invitationGuid:N}";

            string postBody = JsonConvert.SerializeObject(endUser);
            var result = await _httpClient.PostAsync(requestUrl, postBody);
            return result;
        }

        public async Task<HttpClientResult> CreateInvitation(int userId, int carId)
        {
            string path = "invitation/ralvador";
            // The body lists CarId before UserId, which is the reverse of the parameter order.
            string body = new JObject(new JProperty("CarId", carId), new JProperty("UserId", userId)).ToString();
            var result = await _httpClient.PostAsync(path, body);
            return result;
        }

        public async Task<HttpClientResult> SendTriggerResult(Guid correlationId, bool success, string boxId, int boxState, string boxFeedback, string errorMessage)
        {
            // data is always an empty string. correlationId uses the D format, the 36-character
            // hyphenated form. boxState is sent as a number.
            var jObject = new JObject
            {
                ["boxUniqueId"] = boxId,
                ["correlationId"] = correlationId.ToString("D"),
                ["data"] = string.Empty,
                ["boxDataResult"] = boxFeedback,
                ["triggerSuccess"] = success,
                ["triggerStatus"] = boxState,
                ["errorMessage"] = errorMessage
            };

            // The output matches the parameterless JToken.ToString used elsewhere, which also
            // indents.
            var body = jObject.ToString(Formatting.Indented);
            var result = await _httpClient.PostAsync("BuildTriggerResult", body);

            return result;
        }

        public async Task<HttpClientResult> SendLocations(int carId, string json)
        {
            // json is posted as given, so the caller is responsible for its shape.
            var url = $"cars/{carId}/locations";
            var result = await _httpClient.PostAsync(url, json);
            return result;
        }
        public async Task<HttpClientResult> SendFirmwareVersion(int carId, string firmwareVersion)
        {
            var url = $"cars/{carId}/products/box";
            // Only FirmwareVersion is sent, so the PUT carries that single field.
            var jObject = new JObject()
            {
                ["FirmwareVersion"] = firmwareVersion
            };

            var json = jObject.ToString();
            var result = await _httpClient.PutAsync(url, json);
            return result;
        }

        public async Task<HttpClientResult> CarApiLockAsync(int carId)
        {
            // Locking and unlocking share the cars/trigger path and differ only in the command
            // string; carId 12 gives {"carId": 12, "command": "LOCK"}.
            var jsonObject = new JObject
            {
                {"carId", carId},
                {"command", "LOCK"}
            };
            var json = jsonObject.ToString();
            var url = "cars/trigger";
            return await _httpClient.PostAsync(url, json);
        }

        public async Task<HttpClientResult> CarApiUnlockAsync(int carId)
        {
            // This mirrors CarApiLockAsync, except that the command is UNLOCK.
            var jsonObject = new JObject
            {
                {"carId", carId},
                {"command", "UNLOCK"}
            };
            var json = jsonObject.ToString();
            var url = "cars/trigger";
            return await _httpClient.PostAsync(url, json);
        }
    }
}
