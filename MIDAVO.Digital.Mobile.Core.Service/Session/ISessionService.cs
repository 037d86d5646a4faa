/*
 * Contract for the signed-in session: login state, ownership, dynamic configuration and session
 * data, plus observable streams of car info, car lists, invited users, invitations and messages.
 * Callers register, log in (optionally silently) and log out, load or refresh cars and invited
 * users, select the current car by id, save invitations and check box availability. Box trigger
 * outcomes are reported through SendEventAsync together with location and timing data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;


namespace MIDAVO.Digital.Mobile.Core.Service.Session
{
    public interface ISessionService
    {
        bool UserIsLoggedIn { get; }

        bool UserIsOwner { get; }

        DynamicConfigModel DynamicConfiguration { get; }


        Session Session { get; }


        IObservable<CarInfo> CarInfoObservable { get; }

        CarInfo CarInfo { get; }


        IObservable<List<CarModel>> CarsObservable { get; }

        IObservable<InvitedUsersModel> InvitedUsersObservable { get; }

        IObservable<InvitationModel> InvitationObservable { get; }

        IObservable<Message> MessageObservable { get; }


        Task<ServiceResult<bool>> RegisterAsync();

        Task<ServiceResult<bool>> LoginAsync(bool silent = false);

        Task<ServiceResult<bool>> LogoutAsync();

        /// <summary>
        /// The event takes the BoxResult of the trigger and its duration in milliseconds. A null in
        /// either nullable bool leaves the key-in-box confirmation or the key presence before the
        /// trigger unset.
        /// </summary>
        Task SendEventAsync(BoxResult keyBoxStatus, Location location, bool? userConfirmationKeyInBox,
            bool? keyPresentBeforeTrigger, long durationInMs, string connectionType);
        
        
        Task<ServiceResult<bool>> UpdateCarsAsync(bool withEvents = false);


        /// <summary>
        /// Finds and sets the CarInfo of a car.
        /// </summary>
        /// <param name="carId">The car's id</param>
        int SelectCar(int carId);


        Task LoadCarsAsync(bool withEvents = true);

        Task RefreshCarAndEvent(int carId);


        Task LoadInvitedUsersAsync();

        void SaveInvitation(InvitationModel invitationModel);

        void CheckBoxAvailability();
    }
}
