/*
 * Always-displayed push message with car, booking and driver details. Json.NET parses date_from
 * and date_to into DateTime, and a missing date stays DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg10BookingUpdatedDisplay : Message
    {
        public Msg10BookingUpdatedDisplay()
            : base(MessageDisplay.Always)
        {
        }

        [JsonProperty("car_id")] public int CarId { get; private set; }
        [JsonProperty("booking_id")] public int BookingId { get; private set; }
        [JsonProperty("date_from")] public DateTime DateTimeFrom { get; private set; }
        [JsonProperty("date_to")] public DateTime DateTimeTo { get; private set; }
        [JsonProperty("driver_name")] public string DriverName { get; private set; }
    }
}
