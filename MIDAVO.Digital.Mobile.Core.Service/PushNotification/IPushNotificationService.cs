using System;
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification
{
    /// <summary>
    /// A flag-style enum: Always (3) equals InForeground (1) combined with InBackground (2), so
    /// checks can test each bit separately.
    /// </summary>
    public enum MessageDisplay
    {
        /// <summary>
        /// The message will NOT be shown to the user or generate a system push.
        /// </summary>
        Never = 0,

        /// <summary>
        /// The message will be shown if the app is in foreground.
        /// </summary>
        InForeground = 1,

        /// <summary>
        /// The message will be shown if the app is in background.
        /// </summary>
        InBackground = 2,

        /// <summary>
        /// The message will be shown in foreground and background.
        /// </summary>
        Always = 3
    }

    /// <summary>
    /// Push registration and the stream of incoming messages.
    /// </summary>
    public interface IPushNotificationService
    {
        IObservable<Message> MessageObservable { get; }
        
        /// <summary>
        /// The current push token of the device.
        /// </summary>
        string Token { get; }


        /// <summary>
        /// Registers this device for push under the user's Azure id.
        /// </summary>
        Task RegisterAsync(string azureId);

        Task UnRegisterAsync();
    }

    /// <summary>
    /// The numeric values are explicit, so do not renumber members; the names ending in Display are
    /// the types meant to be shown to the user.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Indicates the car has been opened by its owner or invitee
        /// </summary>
        CarOpenedDisplay = 1,
        /// <summary>
        /// Indicates the car has been closed by its owner or invitee
        /// </summary>
        CarClosedDisplay = 2,
        /// <summary>
        /// A car has been assigned to the signed in user
        /// </summary>
        CarAssigned = 3,
        /// <summary>
        /// A car has been removed from the signed in user
        /// </summary>
        CarUnassigned = 4,
        /// <summary>
        /// The user's partner send an indication that a door was opened
        /// </summary>
        CarOpened = 5,
        /// <summary>
        /// The user's partner send an indication that a door was closed
        /// </summary>
        CarClosed = 6,
        /// <summary>
        /// The car profiles has changed
        /// </summary>
        CarProfileUpdate = 7,
        /// <summary>
        /// The user profile of the signed in user changed unsolicited
        /// </summary>
        UserProfileUpdate = 8,
        /// <summary>
        /// The booking of the Box has been canceled
        /// </summary>
        BookingCanceledDisplay = 9,
        /// <summary>
        /// The booking of the Box has been updated
        /// </summary>
        BookingUpdatedDisplay = 10,
        /// <summary>
        /// Indicates the car has been opened by it's partner
        /// </summary>
        CarOpenedByPartnerDisplay = 11,
        /// <summary>
        /// Indicates the car has been closed by it's partner
        /// </summary>
        CarClosedByPartnerDisplay = 12,
        /// <summary>
        /// The box group permission of the user have been updated, that user can now request permissions from the owner
        /// </summary>
        BookingPermissionRequestDisplay = 13,
        /// <summary>
        /// Update the car cache with the received data, this car will be used.
        /// </summary>
        CarUpdate = 14,
        /// <summary>
        /// Indicates a change to the invited users of a car
        /// </summary>
        InvitedUsersChanged = 15,
        /// <summary>
        /// Update the key info in the local app storage
        /// </summary>
        RefreshDigitalKeys = 16,
        /// <summary>
        /// Carries no summary; its handling is decided by whichever code consumes the message.
        /// </summary>
        TriggerLock = 17,
        /// <summary>
        /// An invitation to a key changed.
        /// </summary>
        KeyInvitationUpdate = 18,
        /// <summary>
        /// A digital key changed.
        /// </summary>
        KeyChanged = 19,
    }
}
