/*
 * Always-displayed push message with the same car, booking, date-range and driver fields as
 * Msg10BookingUpdatedDisplay. Missing ids stay 0 and missing dates stay DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages
{
    public class Msg13BookingPermissionRequestDisplay : Message
    {
        public Msg13BookingPermissionRequestDisplay()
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
