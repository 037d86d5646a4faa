using System.Collections.Generic;
using System.Threading.Tasks;
using MIDAVO.Digital.Global.Core.Common;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.User
{
    /// <summary>
    /// Backend user operations; every call reports its outcome in a result wrapper instead of
    /// throwing for HTTP failures.
    /// </summary>
    public interface IUserService
    {
        
        /// <summary>
        /// Method to change permissions for user on a car
        /// </summary>
        /// <param name="userId">The users id</param>
        /// <param name="carId">The cars id</param>
        /// <returns>A ServiceResult concering with the http response.</returns>
        Task<ServiceResult<bool>> ChangePermission(int userId, int carId, bool grantAccess);


        /// <summary>
        /// Method to delete permissions of a user on a car
        /// </summary>
        /// <param name="carId">The cars id</param>
        /// <returns>A ServiceResult concering with the http response.</returns>
        Task<ServiceResult<bool>> DeletePermission(int carId, List<int> userIds);


        /// <summary>
        /// Creates a new instance of UserModel. Called when a new user signs up
        /// </summary>
        /// <param name="azureObjectId">The id of the azure user the new user model is connected to</param>
        /// <param name="firstName">The first name of the user</param>
        /// <param name="lastName">The last name of the user</param>
        /// <param name="email">The email of the user</param>
        /// <returns>Returns a ServiceResult of the created UserModel</returns>
        Task<ServiceResult<UserModel>> CreateUser(string azureObjectId, string firstName, string lastName, string email);

        /// <summary>
        /// Updates data of a UserModel. Takes UserModel user, returns a ServiceResult of the UserModel
        /// </summary>
        Task<ServiceResult<UserModel>> UpdateUser(UserModel user);

        /// <summary>
        /// Updates data of a UserModel. Takes userModel user and an image as a byte array, returns a ServiceResult of the UserModel
        /// </summary>
        Task<ServiceResult<UserModel>> UpdateUser(UserModel user, byte[] imageBytes);
        

        /// <summary>
        /// Used when fetching a UserModel.
        /// </summary>
        /// <param name="azureId">The id of the UserModel</param>
        /// <returns>A ServiceResult containing the UserModel</returns>
        Task<ServiceResult<UserModel>> GetUser(string azureId);

        /// <summary>
        /// Unlike the other members, this returns an HttpServiceResult, so callers can inspect the
        /// HTTP-level outcome of the deletion.
        /// </summary>
        Task<HttpServiceResult<bool>> DeleteUserAsync(string azureId);

        /// <summary>
        /// Used when fetching a UserModel from the user session the user is currently logged in.
        /// </summary>
        /// <returns>A ServiceResult containing the UserModel</returns>
        Task<ServiceResult<UserModel>> GetUserAsync();
        
        
        /// <summary>
        /// Used to call the corresponding config API in the backend to get the id_token for a given obrevan-userId or
        /// the possibility to create a user in obrevan
        /// </summary>
        Task<ServiceResult<string>> AcquireIdToken(string obrevanUserId);
        
        
        /// <summary>
        /// Registers the device to receive audible sending push notifications.
        /// </summary>
        /// <param name="azureId">The id of the UserModel, the device should be registered for</param>
        /// <param name="registrationToken">The FCM token of the device</param>
        /// <param name="receiverType">The platform type of the device</param>
        /// <returns> A ServiceResult containing a bool value which indicates whether the server received the request</returns>
        Task<ServiceResult<bool>> RegisterForPushNotifications(string azureId, string registrationToken,
            PushNotificationReceiverType receiverType);
        
        
        /// <summary>
        /// Sends the local key information for this user and installation to the backend; the
        /// installation id keeps keys from different devices apart.
        /// </summary>
        Task<ServiceResult<bool>> UpdateKeyInfo(int userId, string installationId, IList<LocalKeyInfo> keyInfos);

        /// <summary>
        /// Removes the key information stored for this user and installation.
        /// </summary>
        Task<ServiceResult<bool>> DeleteKeyInfo(int userId, string installationId);

        /// <summary>
        /// Changes the password of a user.
        /// </summary>
        /// <param name="userId">The user's id.</param>
        /// <param name="oldPassword">The user's old password.</param>
        /// <param name="newPassword">The new password for the user.</param>
        Task<ServiceResult<bool>> ChangePassword(int userId, string oldPassword, string newPassword);
    }
}
