/*
 * Raises a local notification or clears all of them, taking no arguments.
 */
namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification
{
    public interface ILocalNotificationService
    {
        void Notify();

        void ClearAll();
    }
}
