/*
 * Posts a single local notification on its own channel that opens StartupActivity with a digital
 * key update action, and clears the app's notifications on request. The channel is created in the
 * constructor, so Notify relies on that constructor having run.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Java.Lang;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using Exception = System.Exception;
using Object = Java.Lang.Object;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.PushNotifications
{
    public class LocalNotificationService : ILocalNotificationService
    {
        private const string LocalChannelId = "KeyChannel";
        private const string LocalChannelName = "Digital Keys";
        private const string LocalChannelDesc = "More info about the channel";

        public LocalNotificationService()
        {
            CreateNotificationChannel();
        }
        
        public void Notify()
        {
            var context = Android.App.Application.Context;

            var intent = new Intent(context, typeof(StartupActivity));
            intent.PutExtra("RALVADOR_ACTION", "DIGITAL_KEY_UPDATE");
            // NoAnimation suppresses the transition animation when the activity opens.
            intent.SetFlags(ActivityFlags.NoAnimation);

            // Android 12 (S) and later require an explicit mutability flag, and UpdateCurrent
            // makes the pending intent with request code 0 carry this call's extras.
            var flags = (Build.VERSION.SdkInt >= BuildVersionCodes.S
                ? PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable
                : PendingIntentFlags.UpdateCurrent);
            
            var pendingIntent = PendingIntent.GetActivity(context, 0, intent, flags);

            var notificationBuilder = new NotificationCompat.Builder(Android.App.Application.Context, LocalChannelId)
                .SetContentIntent(pendingIntent)
                .SetContentTitle(Strings.key_refresh_notification_title)
                .SetContentText(Strings.key_refresh_notification_body)
                .SetSmallIcon(Resource.Drawable.icon_statusbar);

            var notification = notificationBuilder.Build();

            var manager = context.GetSystemService(Context.NotificationService) as NotificationManager;
            // Id 0 is reused, so a new notification replaces one still shown.
            manager?.Notify(0, notification);
        }

        public void ClearAll()
        {
            var context = Android.App.Application.Context;
            var manager = context.GetSystemService(Context.NotificationService) as NotificationManager;
            // Cancels every notification this app has posted, not only those from Notify.
            manager?.CancelAll();
        }
        
        private void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // Creating a channel whose id already exists does not add a second one, so
                // repeated construction keeps one channel.
                var channel = new NotificationChannel(LocalChannelId, LocalChannelName, NotificationImportance.Default)
                {
                    Description = LocalChannelDesc
                };
                var context = Android.App.Application.Context;
                if (context.GetSystemService(Context.NotificationService) is not NotificationManager notificationManager)
                {
                    // Without a notification manager, no channel is created.
                    return;
                }
                notificationManager.CreateNotificationChannel(channel);
            }
        }
    }
}
