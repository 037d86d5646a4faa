/*
 * Never-displayed push message that holds a car_id in addition to the base fields.
 */
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg07CarProfileUpdate : Message
    {
        public Msg07CarProfileUpdate()
            : base(MessageDisplay.Never)
        {
        }

        [JsonProperty("car_id")] public int CarId { get; private set; }
    }
}
