/*
 * Receiver kinds; RegisterEndUserForPushNotifications sends the number cast to short.
 */
namespace MIDAVO.Digital.Global.Core.Common
{
    public enum PushNotificationReceiverType
    {
        Android = 0,
        IOS = 1,
        RalvadorAndroid = 2,
        RalvadorIOS = 3
    }
}
