namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about a custom location for a car.
    /// </summary>
    public class CustomLocationModel
    {
        /// <summary>
        ///     Gets or sets the car identifier.
        /// </summary>
        /// <value>The car identifier.</value>
        public int CarId { get; set; }

        /// <summary>
        ///     Gets or sets the custom location.
        /// </summary>
        /// <value>The custom location.</value>
        public string CustomLocation { get; set; }
    }
}
