using System;
using System.Diagnostics.CodeAnalysis;
using MIDAVO.Digital.Mobile.Core.Enums;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about a location which is either get from the cache or from the GPS.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Location"/> class.
        /// This information can originate from the GPS or from a cached value.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="isCached">if set to <c>true</c> [is cached].</param>
        /// <param name="accuracy">Accuracy of location</param>
        /// <param name="speed">Speed of location</param>
        [SuppressMessage(@"ReSharper", @"ParameterHidesMember")]
        public Location(double latitude, double longitude, DateTimeOffset timestamp, bool isCached, double? accuracy, double? speed)
        {
            // All values are set only here; the instance cannot change after it is built.
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Timestamp = timestamp;
            this.Accuracy = accuracy;
            this.Speed = speed;
            this.IsCached = isCached;
        }

        /// <summary>
        ///     Gets the latitude.
        /// </summary>
        /// <value>
        ///     The latitude.
        /// </value>
        public double Latitude { get; }

        /// <summary>
        ///     Gets the longitude.
        /// </summary>
        /// <value>
        ///     The longitude.
        /// </value>
        public double Longitude { get; }

        /// <summary>
        ///     Gets the timestamp.
        /// </summary>
        /// <value>
        ///     The timestamp.
        /// </value>
        public DateTimeOffset Timestamp { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is cached.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is cached; otherwise, <c>false</c>.
        /// </value>
        public bool IsCached { get; }

        /// <summary>
        /// Accuracy and speed are null when the source does not provide them.
        /// </summary>
        public double? Accuracy { get; }

        public double? Speed { get; }
    }
}
