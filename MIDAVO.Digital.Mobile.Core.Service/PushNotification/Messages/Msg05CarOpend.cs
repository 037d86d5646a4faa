/*
 * Never-displayed push message with user_id and car_id; unlike Msg01CarOpenedDisplay, it adds no
 * date or time to the body.
 */
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg05CarOpend : Message
    {
        public Msg05CarOpend()
            : base(MessageDisplay.Never)
        {
        }

        [JsonProperty("user_id")] public int UserId { get; private set; }
        [JsonProperty("car_id")] public int CarId { get; private set; }
    }
}
