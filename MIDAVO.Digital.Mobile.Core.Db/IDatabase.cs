using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Database
    /// </summary> 
    public interface IDatabase
    {
        #region Cars

        /// <summary>
        /// Invited users are keyed per car and user, so a repeated pair updates the existing row
        /// instead of adding a new one.
        /// </summary>
        void CreateOrUpdateInvitedUsers(List<InvitedUser> invitedUsers);

        List<InvitedUser> GetInvitedUsers(int carId);

        List<CarModel> GetCars();

        CarModel GetCar(int carId);

        /// <summary>
        /// Cars are stored through CarConverter, so only the first box and the first dongle of each
        /// car persist.
        /// </summary>
        void CreateOrUpdateCars(List<CarModel> cars);

        void CreateOrUpdateCar(CarModel car);

        #endregion

        #region User

        /// <summary>
        /// Try to get the user from database.
        /// </summary>
        /// <returns>The user model if available, otherwise null.</returns>
        UserModel GetUser();

        /// <summary>
        /// Create or update the user in database.
        /// </summary>
        /// <param name="user">The user to store.</param>
        void CreateOrUpdateUser(UserModel user);

        #endregion

        void Clear();

        #region DynamicConfiguration

        DynamicConfigModel GetDynamicConfiguration();

        /// <summary>
        /// Create or update the dynamic configuration entity.
        /// </summary>
        /// <param name="dynamicConfig">The dynamic configuration.</param>
        void CreateOrUpdateDynamicConfiguration(DynamicConfigModel dynamicConfig);

        #endregion

        UserSettingsModel GetUserSettings();

        void UpdateUserSettings(UserSettingsModel model);

        AppSettingsModel GetAppSettings();

        void UpdateAppSettings(AppSettingsModel model);

        #region Car Events

        /// <summary>
        /// Get the car event.
        /// </summary>
        /// <param name="carId">The car id of the car event to get.</param>
        /// <returns>The car event model.</returns>
        CarEventModel GetCarEvent(int carId);

        /// <summary>
        /// Create or update a car event.
        /// </summary>
        /// <param name="model">The car event to persist in database.</param>
        void CreateOrUpdateCarEvent(CarEventModel model);

        #endregion

        #region Local Car Events

        /// <summary>
        /// Get the local car event.
        /// </summary>
        /// <param name="carId">The car id of the local car event to get.</param>
        /// <returns>The car event model.</returns>
        CarEventModel GetLocalCarEvent(int carId);

        /// <summary>
        /// Create or update a local car event.
        /// </summary>
        /// <param name="model">The local car event to persist in database.</param>
        void CreateOrUpdateLocalCarEvent(CarEventModel model);

        #endregion



        List<CustomLocationModel> GetCustomLocations();

        string CustomLocation(int carId);

        void CreateOrUpdateCustomLocation(int carId, string customLocation);

        void DeleteCustomLocation(int carId);

        List<LocalKeyInfo> GetLocalKeyInfos();

        /// <summary>
        /// Returns a bool instead of throwing, so callers must check the result.
        /// </summary>
        bool CreateOrUpdateLocalKeyInfos(List<LocalKeyInfo> localKeyInfos);
    }
}
