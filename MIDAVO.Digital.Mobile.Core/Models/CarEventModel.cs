using MIDAVO.Digital.Mobile.Core.Enums;
using System;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about an event performed on the car.
    /// </summary>
    public class CarEventModel : BaseModel
    {
        /// <summary>
        /// Both timestamps are set to the same local time, so a new event starts with Created equal
        /// to Modified.
        /// </summary>
        public CarEventModel()
        {
            var now = DateTime.Now;
            this.Created = now;
            this.Modified = now;
        }

        /// <summary>
        ///     Gets or sets the car identifier.
        /// </summary>
        /// <value>The car identifier.</value>
        public int CarId { get; set; }

        /// <summary>
        ///     Gets or sets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public int UserId { get; set; }

        /// <summary>
        ///     Gets or sets the type of event.
        /// </summary>
        /// <value>The type.</value>
        public EventType Type { get; set; }

        /// <summary>
        ///     Gets or sets the latitude.
        /// </summary>
        /// <value>
        ///     The latitude.
        /// </value>
        public double? Latitude { get; set; }

        /// <summary>
        ///     Gets or sets the longitude.
        /// </summary>
        /// <value>
        ///     The longitude.
        /// </value>
        public double? Longitude { get; set; }

        /// <summary>
        ///     Gets or sets the payload.
        /// </summary>
        /// <value>The payload.</value>
        public EventPayload Payload { get; set; }
    }
}
