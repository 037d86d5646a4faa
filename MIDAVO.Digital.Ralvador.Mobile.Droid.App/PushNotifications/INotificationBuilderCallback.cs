using System.Collections.Generic;
using AndroidX.Core.App;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.PushNotifications
{
    /// <summary>
    /// Fills a push's local notification before it is posted.
    /// </summary>
    public interface INotificationBuilderCallback
    {
        void OnBuildNotification(NotificationCompat.Builder notificationBuilder, IDictionary<string, object> parameters);
    }
}
