/*
 * Never-displayed push message that carries a car_id beyond the base fields.
 */
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg15InvitedUsersChanged : Message
    {
        public Msg15InvitedUsersChanged()
            : base(MessageDisplay.Never)
        {
        }
        [JsonProperty("car_id")] public int CarId { get; private set; }
    }
}
