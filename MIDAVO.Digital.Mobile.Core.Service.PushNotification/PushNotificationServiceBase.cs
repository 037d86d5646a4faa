/*
 * Connects Firebase push notifications to a backend user registration and republishes incoming
 * messages. The constructor attaches handlers to the plugin's shared instance, so events flow in
 * from the moment an instance exists. RegisterAsync stores the id and sends it with the current
 * token, OnTokenRefresh resends with the stored id, and UnRegisterAsync sends an empty token and
 * then clears the id. Received data is turned into a Message and pushed to MessageObservable
 * subscribers.
 */
using System.Reactive.Linq;
using MIDAVO.Digital.Global.Core.Common;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Plugin.FirebasePushNotification;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification
{
   public abstract class PushNotificationServiceBase : IPushNotificationService
   {

      private readonly PushNotificationReceiverType _pushNotificationReceiverType;
      /// <summary>
      /// Null or empty means no registration is active, which blocks token refresh uploads and
      /// makes UnRegisterAsync do nothing.
      /// </summary>
      private string _azureId
         ;
      private readonly IUserService _userService;
      private readonly IUserSettings _userSettings;
      private readonly Subject<Message> _messageSubject = new Subject<Message>();

      protected PushNotificationServiceBase(IUserService userService, IUserSettings userSettings, PushNotificationReceiverType pushNotificationReceiverType)
      {
         _userService = userService;
         _userSettings = userSettings;
         _pushNotificationReceiverType = pushNotificationReceiverType;
         Initialize();
      }

      public async Task RegisterAsync(string azureId)
      {
         // Stored before the token check, so if no token exists yet, a later refresh still
         // registers under this id.
         _azureId = azureId;

         var fcmToken = CrossFirebasePushNotification.Current.Token;
         if (!string.IsNullOrEmpty(azureId) && !string.IsNullOrEmpty(fcmToken))
         {
            var sRes = await _userService.RegisterForPushNotifications(azureId, fcmToken, _pushNotificationReceiverType);
            if (sRes.Model)
            {
               // Stamped only when the service reports success.
               _userSettings.FcmTokenSent = DateTimeOffset.Now;
            }
         }
      }

      public async Task UnRegisterAsync()
      {
         if (!string.IsNullOrEmpty(_azureId))
         {
            // Sends the stored id with an empty string in place of the token.
            var serviceResult = await _userService.RegisterForPushNotifications(_azureId, string.Empty, _pushNotificationReceiverType);
            if (!serviceResult.Model)
            {
            }

            // Cleared whatever the result, so later token refreshes are no longer sent.
            _azureId = string.Empty;
         }
      }

      #region Properties

      public IObservable<Message> MessageObservable => _messageSubject;

      public string Token => CrossFirebasePushNotification.Current.Token;

      #endregion

      #region Methods

      private void Initialize()
      {
         CrossFirebasePushNotification.Current.OnNotificationReceived += OnNotificationReceived;
         CrossFirebasePushNotification.Current.OnNotificationError += OnNotificationError;
         CrossFirebasePushNotification.Current.OnNotificationOpened += OnNotificationOpened;
         CrossFirebasePushNotification.Current.OnNotificationDeleted += OnNotificationDeleted;
         CrossFirebasePushNotification.Current.OnTokenRefresh += OnTokenRefresh;
      }


      #endregion

      #region Event Handlers

      protected virtual void OnNotificationReceived(object source, FirebasePushNotificationDataEventArgs e)
      {
         // A null result means the data was not turned into a message, and it is dropped without
         // notifying subscribers.
         var message = MessageFactory.Create(e.Data);
         if (message != null)
            _messageSubject.OnNext(message);
      }

      protected virtual void OnNotificationOpened(object source, FirebasePushNotificationResponseEventArgs e)
      {
      }

      protected virtual void OnNotificationDeleted(object source, FirebasePushNotificationDataEventArgs e)
      {
      }

      protected virtual void OnNotificationError(object source, FirebasePushNotificationErrorEventArgs e)
      {
      }

      /// <summary>
      /// The service result is not checked here, and FcmTokenSent is not updated.
      /// </summary>
      private async void OnTokenRefresh(object source, FirebasePushNotificationTokenEventArgs e)
      {
         var fcmToken = e.Token;
         if (!string.IsNullOrEmpty(_azureId) && !string.IsNullOrEmpty(fcmToken))
         {
            await _userService.RegisterForPushNotifications(_azureId, fcmToken, _pushNotificationReceiverType);
         }
      }

      #endregion

   }
}
