/*
 * Never-displayed push message that holds a user_id in addition to the base fields.
 */
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg08UserProfileUpdate : Message
    {
        public Msg08UserProfileUpdate()
            : base(MessageDisplay.Never)
        {
        }

        [JsonProperty("user_id")] public int UserId { get; private set; }
    }
}
