/*
 * One position sample serialized by SendLocations; JsonProperty maps each property to a short key,
 * so Latitude is sent as lat.
 */
using Newtonsoft.Json;
using System;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Cars.Dto
{
    public class LocationDto
    {
        [JsonProperty(PropertyName = "ts")]
        public DateTimeOffset Timestamp { get; set; }

        [JsonProperty(PropertyName = "lat")]
        public double Latitude { get; set; }

        [JsonProperty(PropertyName = "lng")]
        public double Longitude { get; set; }

        /// <summary>
        /// Nullable, like Accuracy and Speed, and written as null when unknown.
        /// </summary>
        [JsonProperty(PropertyName = "alt")]
        public double? Altitude { get; set; }

        [JsonProperty(PropertyName = "acc")]
        public double? Accuracy { get; set; }

        [JsonProperty(PropertyName = "spd")]
        public double? Speed { get; set; }
    }
}
