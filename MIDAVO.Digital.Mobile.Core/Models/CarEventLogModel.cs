using System;
using Newtonsoft.Json;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about a car event
    /// </summary>
    public class CarEventLogModel
    {
        /// <summary>
        ///     Gets or sets the type of the event.
        /// </summary>
        /// <value>The type of the event.</value>
        [JsonProperty("EventType")]
        public EventType EventType { get; set; }

        /// <summary>
        ///     Gets or sets the user information.
        /// </summary>
        /// <value>The user.</value>
        [JsonProperty("User")]
        public UserInfo User { get; set; }

        /// <summary>
        ///     Gets or sets the name of the partner.
        /// </summary>
        /// <value>The name of the partner.</value>
        [JsonProperty("PartnerName")]
        public string PartnerName { get; set; }

        /// <summary>
        ///     Gets or sets the timestamp (in utc).
        /// </summary>
        /// <value>The timestamp.</value>
        [JsonProperty("TimeStamp")]
        public DateTime Timestamp { get; set; }

        /// <summary>
        ///     Gets or sets the timestamp with time zone. 
        /// </summary>
        /// <value>The timestamp with time zone.</value>
        [JsonProperty("TimeStampWithTimeZone")]
        public DateTimeOffset? TimestampWithTimeZone { get; set; }

        /// <summary>
        ///     Gets or sets the address.
        /// </summary>
        /// <value>The address.</value>
        [JsonProperty("Address")]
        public string Address { get; set; }

        /// <summary>
        ///     Gets or sets the longitude.
        /// </summary>
        /// <value>The longitude.</value>
        [JsonProperty("Longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        ///     Gets or sets the latitude.
        /// </summary>
        /// <value>The latitude.</value>
        [JsonProperty("Latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        ///     Gets or sets the odometer.
        /// </summary>
        /// <value>The odometer.</value>
        [JsonProperty("Odometer")]
        public double? Odometer { get; set; }

        /// <summary>
        ///     Gets or sets the fuel level volume.
        /// </summary>
        /// <value>The fuel level volume.</value>
        [JsonProperty("FuelLevelVolume")]
        public double? FuelLevelVolume { get; set; }

        /// <summary>
        ///     Gets or sets the fuel level percent.
        /// </summary>
        /// <value>The fuel level percent.</value>
        [JsonProperty("FuelLevelPercent")]
        public double? FuelLevelPercent { get; set; }

        /// <summary>
        /// Display-only value, kept out of JSON. A partner name takes precedence over the user's
        /// name; with neither present the result is an empty string.
        /// </summary>
        [JsonIgnore]
        public string NameDisplay
        {
            get
            {
                var nameDisplay = string.Empty;
                if (!string.IsNullOrEmpty(this.PartnerName))
                {
                    nameDisplay = this.PartnerName;
                }
                else if (this.User != null)
                {
                    // When only one name part is set, the result keeps a stray space, e.g. "Anna "
                    // when LastName is null.
                    nameDisplay = this.User.FirstName + " " + this.User.LastName;
                }

                return nameDisplay;
            }
        }

        /// <summary>
        /// Display-only value, kept out of JSON. Both branches format the date with the short date
        /// pattern and the time with the short time pattern of the current culture.
        /// </summary>
        [JsonIgnore]
        public string DateDisplay
        {
            get
            {
                // if the api returned a fixed user timezone we use this value
                // if its not available we fallback to showing the local utc time
                if (TimestampWithTimeZone.HasValue)
                {
                    // DateTime keeps the clock time at the offset the API sent, so the shown time
                    // follows the user's time zone and not the phone's.
                    var dateTime = TimestampWithTimeZone.Value.DateTime;
                    return $"{dateTime.Date:d} • {dateTime:t} {Strings.hour_short}";
                }
                
                // Timestamp is printed as stored, with no time zone conversion.
                return $"{this.Timestamp.Date:d} • {this.Timestamp:t} {Strings.hour_short}";
            }
        }

        /// <summary>
        /// Display-only value, kept out of JSON. Gives one decimal place, e.g. 12345.67 becomes
        /// "12345.7" followed by the kilometre unit; without an odometer value it is empty.
        /// </summary>
        [JsonIgnore] 
        public string OdometerDisplay
        {
            get
            {
                var odometerDisplay = string.Empty;
                if (this.Odometer.HasValue)
                {
                    return $"{this.Odometer.Value:F1} {Strings.UnitKilometer}";
                }
                
                return odometerDisplay;
            }
        }

        /// <summary>
        /// Display-only value, kept out of JSON. When both fuel values are set, the percentage wins
        /// over the volume, e.g. 42.25 becomes "42.3" with the percent unit; with neither set it is
        /// empty.
        /// </summary>
        [JsonIgnore]
        public string FuelDisplay
        {
            get
            {
                var fuelDisplay = string.Empty;
                if (this.FuelLevelPercent.HasValue)
                {
                    fuelDisplay = $"{this.FuelLevelPercent.Value:F1} {Strings.UnitPercent}";
                }
                else if (this.FuelLevelVolume.HasValue)
                {
                    fuelDisplay = $"{this.FuelLevelVolume.Value:F1} {Strings.UnitLiter}";
                }

                return fuelDisplay;
            }
        }

        /// <summary>
        /// Localized labels bound next to the display values; they are not serialized.
        /// </summary>
        [JsonIgnore]
        public string LocAddress => Strings.Address;

        [JsonIgnore]
        public string LocOdometer => Strings.Kilometerstand;

        [JsonIgnore]
        public string LocFuel => Strings.Tankstand;

        /// <summary>
        /// Nested user data for one log entry; it is separate from UserModel and has its own
        /// property names.
        /// </summary>
        public class UserInfo
        {
            /// <summary>
            ///     Gets or sets the id.
            /// </summary>
            /// <value>The id.</value>
            public int Id { get; set; }

            /// <summary>
            ///     Gets or sets the first name.
            /// </summary>
            /// <value>The first name.</value>
            public string FirstName { get; set; }

            /// <summary>
            ///     Gets or sets the last name.
            /// </summary>
            /// <value>The last name.</value>
            public string LastName { get; set; }

            /// <summary>
            ///     Gets or sets the image URL.
            /// </summary>
            /// <value>The image URL.</value>
            public string ImageUrl { get; set; }

            /// <summary>
            ///     Gets or sets the email address.
            /// </summary>
            /// <value>The email address.</value>
            public string EmailAddress { get; set; }

            /// <summary>
            ///     Gets or sets the phone number.
            /// </summary>
            /// <value>The phone number.</value>
            public string PhoneNumber { get; set; }
        }
    }
}
