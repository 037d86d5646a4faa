/*
 * Always-displayed push message with user_id and car_id. Its PostProcess adds the timestamp's day
 * and time as two extra body arguments under the _datetime body key.
 */
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg01CarOpenedDisplay : Message
    {
        public Msg01CarOpenedDisplay()
            : base(MessageDisplay.Always)
        {
        }

        [JsonProperty("user_id")] public int UserId { get; private set; }
        [JsonProperty("car_id")] public int CarId { get; private set; }

        public override void PostProcess()
        {
            PostProcessAddDateAndTime();
        }
    }
}
