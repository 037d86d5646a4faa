// Stand-in of Plugin.FirebasePushNotification's Android part for this machine, on the Android
// stand-in: the app's handler gets each delivered payload; the default handler posts it as a
// local notification that opens the notification activity with the payload as extras, and that
// activity hands the tapped notification back through ProcessIntent. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using AndroidX.Core.App;

namespace Plugin.FirebasePushNotification
{
    public interface IPushNotificationHandler
    {
        void OnReceived(IDictionary<string, object> parameters);
        void OnOpened(NotificationResponse response);
        void OnError(string error);
    }

    public class NotificationResponse
    {
        public NotificationResponse(IDictionary<string, object> data, string identifier = "")
        {
            Data = data;
            Identifier = identifier;
        }

        public IDictionary<string, object> Data { get; }
        public string Identifier { get; }
    }

    public static class FirebasePushNotificationManager
    {
        internal const string ExtraPrefix = "push.";

        public static string DefaultNotificationChannelId { get; set; } = "FirebasePushNotificationChannel";
        public static string DefaultNotificationChannelName { get; set; } = "General";
        public static Type NotificationActivityType { get; set; }

        internal static IPushNotificationHandler Handler { get; private set; }

        /// <summary>
        /// resetToken is ignored in this stub; the plugin uses it to discard the current token so a
        /// new one is issued.
        /// </summary>
        public static void Initialize(Context context, IPushNotificationHandler pushNotificationHandler, bool resetToken = false)
        {
            Handler = pushNotificationHandler;
            if (context.GetSystemService(Context.NotificationService) is NotificationManager manager)
                manager.CreateNotificationChannel(new NotificationChannel(DefaultNotificationChannelId, DefaultNotificationChannelName, NotificationImportance.Default));
        }

        /// <summary>The notification activity was opened from a posted push: the app hears of it.</summary>
        public static void ProcessIntent(Activity activity, Intent intent, bool enableDelayedResponse = true)
        {
            var extras = intent?.Extras;
            if (extras == null)
                return;
            var data = extras.KeySet().Where(k => k.StartsWith(ExtraPrefix)).ToDictionary(k => k.Substring(ExtraPrefix.Length), k => (object)extras.GetString(k));
            if (data.Count == 0)
                return;
            ((FirebasePushNotification)CrossFirebasePushNotification.Current).Opened(data);
            Handler?.OnOpened(new NotificationResponse(data));
        }
    }

    public class DefaultPushNotificationHandler : IPushNotificationHandler
    {
        private static int _nextId;

        public virtual void OnBuildNotification(NotificationCompat.Builder notificationBuilder, IDictionary<string, object> parameters)
        {
        }

        public virtual void OnReceived(IDictionary<string, object> parameters)
        {
            // Only the title and body keys are read here, and no small icon is set; the plugin's
            // default handler also reads other payload keys to style the notification.
            var context = Application.Context;
            var builder = new NotificationCompat.Builder(context, FirebasePushNotificationManager.DefaultNotificationChannelId)
                .SetContentTitle(parameters.TryGetValue("title", out var title) ? title?.ToString() : null)
                .SetContentText(parameters.TryGetValue("body", out var body) ? body?.ToString() : null)
                .SetAutoCancel(true);
            if (FirebasePushNotificationManager.NotificationActivityType != null)
            {
                var intent = new Intent(context, FirebasePushNotificationManager.NotificationActivityType);
                foreach (var p in parameters)
                    intent.PutExtra(FirebasePushNotificationManager.ExtraPrefix + p.Key, p.Value?.ToString());
                builder.SetContentIntent(PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent));
            }
            OnBuildNotification(builder, parameters);
            (context.GetSystemService(Context.NotificationService) as NotificationManager)?.Notify(++_nextId, builder.Build());
        }

        public virtual void OnOpened(NotificationResponse response)
        {
        }

        public virtual void OnError(string error)
        {
        }
    }
}
