/*
 * Android variant of PushNotificationServiceBase that passes the user service and settings to the
 * base and registers as the RalvadorAndroid receiver type.
 */
using Plugin.FirebasePushNotification;
using MIDAVO.Digital.Global.Core.Common;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.Settings;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.PushNotifications
{
    public class PushNotificationService : PushNotificationServiceBase
    {
        public PushNotificationService(IUserService userService, IUserSettings userSettings) : base(userService, userSettings, PushNotificationReceiverType.RalvadorAndroid)
        {
        }
    }
}
