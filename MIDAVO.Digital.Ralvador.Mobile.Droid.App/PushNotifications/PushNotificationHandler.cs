/*
 * Decides how each incoming push message surfaces, based on its MessageDisplay setting and whether
 * the app is in the foreground. A shown message becomes an in-app alert in the foreground and a
 * system notification otherwise; the plugin's default handler builds the notification and calls
 * back into OnBuildNotification to fill in the title and body. Hidden messages of the key-related
 * types start KeySyncService instead. Opening and error events pass straight to the default
 * handler.
 */
using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using Android.Content;
using Android.Graphics;
using AndroidX.Core.App;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using Color = Android.Graphics.Color;
using Application = Android.App.Application;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.PushNotifications
{
    public class PushNotificationHandler : IPushNotificationHandler, INotificationBuilderCallback
    {
        private readonly IApplicationState _applicationState;
        private readonly Context _context;

        private readonly PushNotificationHandlerDefault _handler;
        /// <summary>
        /// The alert currently on screen, disposed before the next one is shown so only one appears
        /// at a time.
        /// </summary>
        private IDisposable _alertDisposable;

        public PushNotificationHandler(Context context, IApplicationState applicationState)
        {
            _context = context;

            _applicationState = applicationState;

            // Passing this as the callback routes the default handler's notification building back
            // to OnBuildNotification.
            _handler = new PushNotificationHandlerDefault(this);
        }

        public void OnBuildNotification(NotificationCompat.Builder notificationBuilder,
            IDictionary<string, object> parameters)
        {
            // When MessageFactory yields no message, the builder keeps whatever title and text it
            // already had.
            var message = MessageFactory.Create(parameters);

            if (message != null)
            {
                var title = message.GetTitle(_context);
                var body = message.GetBody(_context);

                notificationBuilder.SetContentTitle(title)
                    .SetContentText(body);
            }
        }

        public void OnReceived(IDictionary<string, object> parameters)
        {
            // Every exception, from parsing to dialogs, is swallowed, so a bad payload is dropped
            // without a trace.
            try
            {
                var message = MessageFactory.Create(parameters);

                if (message != null)
                {
                    if (message.MessageDisplay != MessageDisplay.Never)
                    {
                        if (_applicationState.IsAppInForeground)
                        {
                            var title = message.GetTitle(_context);
                            var body = message.GetBody(_context);
                            // Title and body are joined by a space into one alert text, shown with
                            // a null title and null button text.
                            var alert = title + " " + body;

                            if (_alertDisposable != null)
                            {
                                // Dispose failures are ignored so the new alert is still shown.
                                try
                                {
                                    _alertDisposable.Dispose();
                                }
                                catch (Exception)
                                {
                                    // ignore exception
                                }
                            }

                            _alertDisposable = UserDialogs.Instance.Alert(alert, null, null);
                        }
                        else
                        {
                            // Hands the raw parameters to the plugin's default handling, which
                            // posts the system notification.
                            _handler.OnReceived(message.Parameters);
                        }
                    }
                    else
                    {
                        // Hidden messages of any other type are dropped.
                        if (message.MessageType == MessageType.KeyInvitationUpdate ||
                            message.MessageType == MessageType.RefreshDigitalKeys ||
                            message.MessageType == MessageType.KeyChanged)
                        {
                            // refresh keys only
                            try
                            {
                                var serviceContext = _context?.ApplicationContext;
                                if (serviceContext != null)
                                {
                                    // The application context starts the service, and any failure
                                    // to start it is ignored.
                                    var intent = new Intent(serviceContext , typeof(MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform.KeySyncService));
                                    serviceContext.StartService(intent);
                                }
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void OnOpened(NotificationResponse response)
        {
            _handler.OnOpened(response);
        }

        public void OnError(string error)
        {
            _handler.OnError(error);
        }
    }

    /// <summary>
    /// Lets the plugin's default handler build notifications while the title and body come from the
    /// callback; with a null callback the builder is left untouched.
    /// </summary>
    internal class PushNotificationHandlerDefault : DefaultPushNotificationHandler
    {
        private readonly INotificationBuilderCallback _notificationBuilderCallback;

        public PushNotificationHandlerDefault(INotificationBuilderCallback notificationBuilderCallback)
        {
            _notificationBuilderCallback = notificationBuilderCallback;
        }

        public override void OnBuildNotification(NotificationCompat.Builder notificationBuilder, IDictionary<string, object> parameters)
        {
            _notificationBuilderCallback?.OnBuildNotification(notificationBuilder, parameters);
        }
    }
}
