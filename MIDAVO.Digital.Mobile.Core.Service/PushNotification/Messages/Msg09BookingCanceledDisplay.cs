/*
 * Always-displayed push message with a booking_id; its body is used as sent, with no date or time
 * added.
 */
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg09BookingCanceledDisplay : Message
    {
        public Msg09BookingCanceledDisplay()
            : base(MessageDisplay.Always)
        {
        }

        [JsonProperty("booking_id")] public int BookingId { get; private set; }
    }
}
