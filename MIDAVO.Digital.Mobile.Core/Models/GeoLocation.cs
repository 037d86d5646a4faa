namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Implements a value object to simplyfy the use of location-related properties in an
    ///     entity.
    /// </summary>
    public class GeoLocation
    {
        /// <summary>
        /// Protected so that outside code creates instances only through Create, which rejects
        /// partial coordinates.
        /// </summary>
        protected GeoLocation(double lat, double lng)
        {
            this.Lat = lat;
            this.Lng = lng;
        }

        public double Lat { get; }

        public double Lng { get; }

        /// <summary>
        ///     Creates a GeoLocation object that holds the latitude and longitude of a point
        /// </summary>
        /// <param name="lat">The latitude of the point</param>
        /// <param name="lng">The longitude of the point</param>
        /// <returns>Returns a  GeoLocation object that holds the latitude and longitude of a point</returns>
        public static GeoLocation Create(double? lat, double? lng)
        {
            // Returns null unless both coordinates are present; callers must handle null.
            GeoLocation result = null;
            if (lat.HasValue && lng.HasValue)
            {
                result = new GeoLocation(lat.Value, lng.Value);
            }

            return result;
        }
    }
}
