using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MIDAVO.Digital.Global.Core.Common;
using MIDAVO.Digital.Global.Core.Common.App.Models;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Global.Core.Common.Shared.Models;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Auth;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.User
{
    // ReSharper disable once ClassNeverInstantiated.Global
    /// <seealso cref="MIDAVO.Digital.Mobile.Core.Service.Backend.User.IUserService" />
    public class UserService : IUserService
    {
        private readonly IAnalyticsService _analyticsService;

        private readonly IAppDataFactory _appDataFactory;

        private readonly IDatabase _database;
        private readonly IOAuthService _oAuthService;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserService" /> class.
        /// </summary>
        /// <param name="appDataFactory">The application data factory.</param>
        /// <param name="database">The database.</param>
        /// <param name="oAuthService">The OAuth service.</param>
        /// <param name="analyticsService">The analytics service.</param>
        public UserService(
            IAppDataFactory appDataFactory,
            IDatabase database,
            IOAuthService oAuthService,
            IAnalyticsService analyticsService)
        {
            _appDataFactory = appDataFactory;
            _database = database;
            _oAuthService = oAuthService;
            _analyticsService = analyticsService;
        }

        /// <summary>
        ///     Creates and sends user information to the backend to create a new user object there.
        ///     Afterwards it is tried to read the newly created user object from backend to persist it
        ///     locally.
        /// </summary>
        /// <param name="azureObjectId">Unique identifier of azure b2c active directory.</param>
        /// <param name="firstName">First name of the user.</param>
        /// <param name="lastName">Last name of the user.</param>
        /// <param name="email">Email address of the user.</param>
        /// <returns>
        ///     ServiceResult containing a newly created user model if successful, otherwise: Error
        ///     message.
        /// </returns>
        public async Task<ServiceResult<UserModel>> CreateUser(string azureObjectId, string firstName, string lastName, string email)
        {
            // try to create user at backend; whatever the status of that request would
            // be - the user is read afterwards
            try
            {
                // Any exception from the create call is swallowed on purpose, because the read
                // that follows decides the result.
                _ = await _appDataFactory.CreateEndUser(azureObjectId, firstName, lastName, email);
            }
            catch (Exception)
            {
                // ignored
            }

            // The user is always read back, whether or not the create call failed, so an account
            // that already exists at the backend still resolves here. If the read also fails,
            // GetUser may hand back the locally cached user.
            return await GetUser(azureObjectId);
        }

        /// <summary>
        ///     Updates the user.
        /// </summary>
        /// <param name="user">The updated user.</param>
        /// <returns>ServiceResult containing an updated user model if successful, otherwise: Error message.</returns>
        public async Task<ServiceResult<UserModel>> UpdateUser(UserModel user)
        {
            // A null user is not an error case here. It returns a result with a null Model and no
            // Message.
            var result =
                new ServiceResult<UserModel>(null);
            if (user != null)
            {
                var userProfile = new UserProfileUpdateDto
                {
                    FirstName = user.FirstName,
                    LastName = user.LastName,
                    Street = user.Street,
                    PostalCode = user.PostalCode,
                    City = user.City,
                    PhoneNumber = user.PhoneNumber,
                    HouseNumber = user.HouseNumber
                };
                // The same private overload serves both the plain update and the update with an
                // image. Only the dto type differs between the two.
                result = await this.UpdateUser(user.AzureId, userProfile);
            }

            return result;
        }

        /// <summary>
        ///     Updates the user with image.
        /// </summary>
        /// <param name="user">The updated user.</param>
        /// <param name="imageBytes">The image image bytes.</param>
        /// <returns>
        ///     ServiceResult containing an updated user model if successful, otherwise: Error
        ///     message.
        /// </returns>
        public async Task<ServiceResult<UserModel>> UpdateUser(UserModel user, byte[] imageBytes)
        {
            // A null user returns a null Model and no Message, and the image bytes are then never
            // sent.
            var result =
                new ServiceResult<UserModel>(null);
            if (user != null)
            {
                var userProfile = new UserProfileWithImageUpdateDto
                {
                    FirstName = user.FirstName,
                    LastName = user.LastName,
                    Street = user.Street,
                    PostalCode = user.PostalCode,
                    City = user.City,
                    PhoneNumber = user.PhoneNumber,
                    HouseNumber = user.HouseNumber,
                    Image = imageBytes
                };
                result = await this.UpdateUser(user.AzureId, userProfile);
            }

            return result;
        }

        /// <summary>
        ///     Updates the user.
        /// </summary>
        /// <param name="azureObjectId">The azure b2c active directory object identifier.</param>
        /// <param name="dto">The dto.</param>
        /// <returns>
        ///     ServiceResult containing an updated user model if successful, otherwise: Error
        ///     message.
        /// </returns>
        private async Task<ServiceResult<UserModel>> UpdateUser(string azureObjectId, object dto)
        {
            // On failure the Model stays null, and Message holds either the backend message or the
            // exception text.
            var result = new ServiceResult<UserModel>(null);
            try
            {
                this._analyticsService.TrackEventAction(
                    "Content",
                    "Update User Profile");

                var httpResultSend =
                    await this._appDataFactory.UpdateUserProfile(azureObjectId, dto);

                if (httpResultSend.Status == ResultStatus.Ok)
                {
                    // The backend response is written to the local database first and then read
                    // back. The caller therefore gets the stored copy, not the deserialized
                    // object.
                    var userModel =
                        JsonConvert.DeserializeObject<UserModel>(httpResultSend.Data);
                    _database.CreateOrUpdateUser(userModel);
                    var userUpdated = _database.GetUser();
                    result =
                        new ServiceResult<UserModel>(userUpdated)
                        {
                            Source = DataSources.Server
                        };
                }
                else
                {
                    result.Message = httpResultSend.Message;
                }
            }
            catch (Exception exception)
            {
                // The exception is tracked and its message is returned, never rethrown.
                this._analyticsService.TrackError(exception);

                result.Message = exception.Message;
            }

            return result;
        }

        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <param name="azureId">The azure object identifier.</param>
        /// <returns>
        /// ServiceResult containing a user model if successful, otherwise: Error message.
        /// </returns>
        public async Task<ServiceResult<UserModel>> GetUser(string azureId)
        {
            var serviceResult =
                new ServiceResult<UserModel>(null);
            // A null or empty id returns at once with "Invalid parameters". No backend call is
            // made and the cache is not consulted.
            if (string.IsNullOrEmpty(azureId))
            {
                serviceResult.Message =
                    "Invalid parameters";
                return serviceResult;
            }

            try
            {
                // try to read user from server
                var result =
                    await this
                        ._appDataFactory
                        .GetEndUserByObjectId_App(
                            azureId);

                if (result.Status == ResultStatus.Ok)
                {
                    var userModel =
                        JsonConvert.DeserializeObject<UserModel>(result.Data);
                    // A successful read overwrites the local user. This keeps the cached copy
                    // current for later offline fallback.
                    _database.CreateOrUpdateUser(userModel);
                    var user =
                        _database.GetUser();
                    serviceResult =
                        new ServiceResult<UserModel>(user)
                        {
                            Source = DataSources.Server,
                            Created = user.Created,
                            Modified = user.Modified
                        };
                }
                else
                {
                    // If the backend reports a failure, the locally stored user is used, and
                    // Source is marked as Database. The backend message is returned only when no
                    // local user exists.
                    var user =
                        _database.GetUser();
                    if (user != null)
                    {
                        serviceResult =
                            new ServiceResult<UserModel>(user)
                            {
                                Source = DataSources.LocalStorage,
                                Created = user.Created,
                                Modified = user.Modified
                            };
                    }
                    else
                    {
                        serviceResult.Message =
                            result.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                this._analyticsService.TrackError(ex);
                // The exception is swallowed and the result is reset. The cache fallback below
                // then gets a chance to supply a user.
                serviceResult =
                    new ServiceResult<UserModel>(null);
            }

            // This block catches every path that ended with no model, including exceptions. If a
            // cached user exists, it replaces the error, and the error message is dropped.
            if (serviceResult.Model == null)
            {
                // use cached data, if available
                var cachedUser =
                    _database.GetUser();
                if (cachedUser != null)
                {
                    serviceResult =
                        new ServiceResult<UserModel>(cachedUser)
                        {
                            Source = DataSources.LocalStorage,
                            Created = cachedUser.Created,
                            Modified = cachedUser.Modified
                        };
                }
            }

            return serviceResult;
        }

        /// <summary>
        ///     Deletes the user.
        /// </summary>
        /// <param name="azureId">The azure object identifier.</param>
        /// <returns>HttpServiceResult containing a value indicating whether deletion was successful or not if successful, otherwise: Error message.</returns>
        public async Task<HttpServiceResult<bool>> DeleteUserAsync(string azureId)
        {
            // An empty id, or a failure to get any token, returns false with no message and no
            // HTTP status.
            var result = new HttpServiceResult<bool>(false);
            if (!string.IsNullOrEmpty(azureId))
            {
                ServiceResult<TokenClaimValues> authServiceResult = null;
                // A silent acquire that throws leaves the result null. The code then falls back to
                // the interactive AcquireToken.
                try
                {
                    authServiceResult = await _oAuthService.AcquireTokenSilent(azureId);
                }
                catch (Exception)
                {
                    // ignored
                }

                // Only a null result triggers the interactive path. A non-null result with a null
                // Model skips it, and deletion is not attempted.
                if (null == authServiceResult)
                {
                    authServiceResult = await _oAuthService.AcquireToken();
                }

                if (null != authServiceResult?.Model)
                {
                    var idp = authServiceResult.Model.Idp;
                    var idpAccessToken = authServiceResult.Model.IdpAccessToken;

                    var httpClientResult =
                        await _appDataFactory.DeleteEndUser(azureId, idp, idpAccessToken);

                    // For Google and Apple sign-ins, a BadRequest is retried once with a freshly
                    // acquired token. The identity provider stays the same and only the access
                    // token changes.
                    if ("google.com".Equals(
                            idp, StringComparison.OrdinalIgnoreCase)
                        || "https://appleid.apple.com".Equals(
                            idp, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only BadRequest triggers the retry. Other error codes are returned as
                        // they are.
                        if (httpClientResult.HttpStatusCode == HttpStatusCode.BadRequest)
                        {
                            authServiceResult = await _oAuthService.AcquireToken();
                            if (null != authServiceResult?.Model)
                            {
                                idpAccessToken = authServiceResult.Model.IdpAccessToken;

                                httpClientResult =
                                    await _appDataFactory.DeleteEndUser(azureId, idp, idpAccessToken);
                            }
                        }
                    }

                    result =
                        new HttpServiceResult<bool>(ResultStatus.Ok == httpClientResult.Status)
                        {
                            HttpStatusCode = httpClientResult.HttpStatusCode,
                            Message = httpClientResult.Message
                        };
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the cached user.
        /// </summary>
        /// <returns>
        /// ServiceResult containing a user model if successful, otherwise: Error message.
        /// </returns>
        public async Task<ServiceResult<UserModel>> GetUserAsync()
        {
            var serviceResult = new ServiceResult<UserModel>(null);
            UserModel user = null;
            // The database read runs on the thread pool so the caller's thread is not blocked. The
            // result is cache-only and never contacts the backend.
            await Task.Run(
                () =>
                {
                    user = _database.GetUser();
                });

            if (user != null)
            {
                serviceResult =
                    new ServiceResult<UserModel>(user)
                    {
                        Source = DataSources.LocalStorage,
                        Created = user.Created,
                        Modified = user.Modified
                    };
            }

            return serviceResult;
        }

        /// <summary>
        /// Gets the WMA token.
        /// </summary>
        /// <param name="obrevanUserId">The obrevan user identifier.</param>
        /// <returns>ServiceResult containing token to access WMA backend if successful, otherwise: Error message.</returns>
        public async Task<ServiceResult<string>> AcquireIdToken(string obrevanUserId)
        {
            var serviceResult = new ServiceResult<string>(null);
            Exception tokenEx = null;
            try
            {
                var result =
                    await this._appDataFactory.GetOAuthToken(obrevanUserId);

                if (result.Status == ResultStatus.Ok)
                {
                    var token =
                        JsonConvert.DeserializeObject<string>(result.Data);
                    // A successful response with an empty token is treated as an error and
                    // tracked.
                    if (string.IsNullOrEmpty(token))
                    {
                        tokenEx =
                            new Exception(
                                "Failed to read the the WMA token from the response ");
                    }
                    else
                        serviceResult =
                            new ServiceResult<string>(token)
                            {
                                Source = DataSources.Server
                            };
                }
                else
                {
                    tokenEx =
                        new Exception("Error occurs while getting the WMA token from the backend. Message:= " + result.Message);
                }
            }
            catch (Exception ex)
            {
                string message;
                // Timeouts and cancellations get their own message so they can be told apart in
                // error tracking.
                if (ex is TimeoutException || ex is TaskCanceledException)
                {
                    message = "Timeout occurs while calling the backend. Message:=" + ex.Message;
                }
                else
                {
                    message = "An error occurs while calling the backend. Message:=" + ex.Message;
                }

                tokenEx =
                    new Exception(message, ex);
            }

            // Every failure path ends here. The error is tracked, and the caller receives an empty
            // string, not null. Callers can therefore check with string.IsNullOrEmpty rather than
            // the Message field, which stays unset.
            if (tokenEx != null)
            {
                this._analyticsService.TrackError(tokenEx);
                serviceResult =
                    new ServiceResult<string>(string.Empty);
            }

            return serviceResult;
        }

        /// <summary>
        ///     Registers the device for push notifications.
        /// </summary>
        /// <param name="azureId">The azure object identifier.</param>
        /// <param name="registrationToken">The registration token.</param>
        /// <param name="receiverType">Firebase (= Android) or APN (= iPhone)</param>
        /// <returns>ServiceResult containing a value indicating whether registration was successful or not if successful, otherwise: Error message.</returns>
        public async Task<ServiceResult<bool>> RegisterForPushNotifications(
            string azureId,
            string registrationToken,
            PushNotificationReceiverType receiverType)
        {
            var serviceResult = new ServiceResult<bool>(false);
            // The azure id must be non-empty, but an empty registration token is still passed on.
            // Only null is rejected.
            if (string.IsNullOrEmpty(azureId) || registrationToken == null)
            {
                serviceResult.Message =
                    "Invalid parameters";
                return serviceResult;
            }

            try
            {
                var result =
                    await this._appDataFactory.RegisterEndUserForPushNotifications(
                        azureId,
                        receiverType,
                        registrationToken);

                if (ResultStatus.Ok == result.Status)
                {
                    serviceResult =
                        new ServiceResult<bool>(true);
                }
                else
                {
                    serviceResult.Message =
                        result.Message;
                }
            }
            catch (Exception exception)
            {
                this._analyticsService.TrackError(exception);

                serviceResult.Message =
                    exception.Message;
            }

            return serviceResult;
        }

        /// <summary>
        ///     Updates the key information.
        /// </summary>
        /// <param name="userId">Id of the user.</param>
        /// <param name="installationId">Id of the device.</param>
        /// <param name="keyInfos">List of key informations.</param>
        /// <returns>ServiceResult containing a value indicating whether the update was successful or not if successful, otherwise: Error message.</returns>
        public async Task<ServiceResult<bool>> UpdateKeyInfo(
            int userId,
            string installationId,
            IList<LocalKeyInfo> keyInfos)
        {
            var result = new ServiceResult<bool>(false);
            // An empty installation id or a null list returns false with no message. An empty list
            // is still sent, serialized as "[]".
            if (!string.IsNullOrEmpty(installationId) && keyInfos != null)
            {
                try
                {
                    // The key infos are sent as one compact JSON string, not as an object.
                    var json =
                        Newtonsoft.Json.JsonConvert.SerializeObject(keyInfos, Newtonsoft.Json.Formatting.None);
                    var httpClientResult =
                        await _appDataFactory.UpdateKeyInfo(
                            userId,
                            installationId,
                            json);

                    if (httpClientResult.Status == ResultStatus.Ok)
                    {
                        result =
                            new ServiceResult<bool>(true);
                    }
                    else
                    {
                        result.Message =
                            httpClientResult.Message;
                    }
                }
                catch (Exception exception)
                {
                    result.Message =
                        exception.Message;
                }
            }

            return result;
        }

        /// <summary>
        ///     Deletes the key information.
        /// </summary>
        /// <param name="userId">Id of the user.</param>
        /// <param name="installationId">Id of the device.</param>
        /// <returns>
        ///     ServiceResult containing a value indicating whether the deletion was successful or not if successful, otherwise: Error message.
        /// </returns>
        public async Task<ServiceResult<bool>> DeleteKeyInfo(int userId, string installationId)
        {
            var result = new ServiceResult<bool>(false);
            // An empty installation id returns false with no message.
            if (!string.IsNullOrEmpty(installationId))
            {
                try
                {
                    var httpClientResult =
                        await _appDataFactory.DeleteKeyInfo(
                            userId,
                            installationId);

                    if (httpClientResult.Status == ResultStatus.Ok)
                    {
                        result =
                            new ServiceResult<bool>(true);
                    }
                    else
                    {
                        result.Message =
                            httpClientResult.Message;
                    }
                }
                catch (Exception exception)
                {
                    result.Message =
                        exception.Message;
                }
            }

            return result;
        }

        /// <summary>
        ///     Changes the user password.
        /// </summary>
        /// <param name="userId">Id of the user.</param>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>
        ///     ServiceResult containing a value indicating whether the password was changed or not if successful, otherwise: Error message.
        /// </returns>
        public async Task<ServiceResult<bool>> ChangePassword(int userId, string oldPassword, string newPassword)
        {
            var result = new ServiceResult<bool>(false);
            // The user id must be positive and both passwords non-empty. Otherwise false is
            // returned with no message.
            if (0 < userId && !string.IsNullOrEmpty(oldPassword) && !string.IsNullOrEmpty(newPassword))
            {
                // This call has no try/catch, so exceptions from the data factory reach the
                // caller.
                var httpClientResult =
                    await _appDataFactory.ChangeUserPassword(
                        userId,
                        oldPassword,
                        newPassword);

                if (httpClientResult.Status == ResultStatus.Ok)
                {
                    result =
                        new ServiceResult<bool>(true);

                    // The event is tracked only after a successful change.
                    _analyticsService.TrackEventAction(
                        "Content",
                        "Change Password");
                }
                else
                {
                    result.Message =
                        httpClientResult.Message;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Changes the permission.
        /// </summary>
        /// <param name="userId">Id of the user.</param>
        /// <param name="carId">Id of the car.</param>
        /// <param name="grantAccess">Whether to grant access propertyValue.</param>
        /// <returns>
        /// A <see cref="Task" /> representing the asynchronous operation.
        /// </returns>
        public async Task<ServiceResult<bool>> ChangePermission(int userId, int carId, bool grantAccess)
        {
            var result =
                new ServiceResult<bool>(false);
            var permission =
                new EndUserPermissions
                {
                    Active = grantAccess,
                    CarId = carId,
                    EndUserId = userId
                };
            try
            {
                // The event is tracked before the request, so it is recorded even when the request
                // fails.
                _analyticsService.TrackEventAction(
                    "User",
                    grantAccess ? "Enable" : "Disable");

                var httpClientResult =
                    await _appDataFactory.ChangeEndUserPermissions(permission);

                if (ResultStatus.Ok == httpClientResult.Status)
                {
                    result =
                        new ServiceResult<bool>(true);
                }
                else
                {
                    result.Message =
                        httpClientResult.Message;
                }
            }
            catch (Exception exception)
            {
                // An exception is tracked but its message is not copied into the result. The
                // caller sees false with an empty Message.
                _analyticsService.TrackError(exception);
            }

            return result;
        }

        /// <summary>
        /// Deletes the permission.
        /// </summary>
        /// <param name="carId">Id of the car.</param>
        /// <param name="userIds">List of ids of the users to delete the permissions for carId.</param>
        /// <returns>
        /// A <see cref="Task" /> representing the asynchronous operation.
        /// </returns>
        public async Task<ServiceResult<bool>> DeletePermission(int carId, List<int> userIds)
        {
            var result = new ServiceResult<bool>(false);
            // A null or empty id list returns false without contacting the backend.
            if (userIds != null && userIds.Any())
            {
                try
                {
                    var httpClientResult =
                        await _appDataFactory.DeleteEndUserPermissions(
                            carId,
                            userIds.ToArray());

                    if (ResultStatus.Ok == httpClientResult.Status)
                    {
                        result =
                            new ServiceResult<bool>(true);
                    }
                    else
                    {
                        result.Message =
                            httpClientResult.Message;
                    }

                    // The "Delete" event is tracked whether or not the backend reported success.
                    // It is skipped only when the call throws.
                    _analyticsService.TrackEventAction(
                        "User",
                        "Delete");
                }
                catch (Exception exception)
                {
                    result.Message =
                        exception.Message;
                }
            }
            return result;
        }
    }
}
