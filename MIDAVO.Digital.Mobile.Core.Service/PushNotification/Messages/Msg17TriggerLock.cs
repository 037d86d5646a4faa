/*
 * Never-displayed push message with a correlation_id and a box_id. CorrelationId is nullable, so
 * it stays null when the payload omits it.
 */
using System;
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg17TriggerLock : Message
    {
        public Msg17TriggerLock()
            : base(MessageDisplay.Never)
        {
        }

        [JsonProperty("correlation_id")] public Guid? CorrelationId { get; private set; }
        [JsonProperty("box_id")] public string BoxId { get; private set; }
    }
}
