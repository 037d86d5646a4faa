/*
 * Never-displayed push message that adds no payload fields to the base message.
 */
namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg16RefreshDigitalKeys : Message
    {
        public Msg16RefreshDigitalKeys()
            : base(MessageDisplay.Never)
        {
        }
    }
}
