/*
 * Always-displayed push message with car_id only, whose PostProcess adds the day and time
 * arguments under the _datetime body key.
 */
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg12CarClosedByPartnerDisplay : Message
    {
        public Msg12CarClosedByPartnerDisplay()
            : base(MessageDisplay.Always)
        {
        }

        [JsonProperty("car_id")] public int CarId { get; private set; }

        public override void PostProcess()
        {
            PostProcessAddDateAndTime();
        }
    }
}
