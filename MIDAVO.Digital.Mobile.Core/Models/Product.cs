namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    /// One product assigned to a car. For a box, UniqueId is the value BoxId() checks against its
    /// pattern.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Gets or sets the unique type identifier.
        /// Box: 2:9B-09-40-E8
        /// </summary>
        /// <value>The unique type identifier.</value>
        public string UniqueId { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public ProductType Type { get; set; }

        /// <summary>
        /// Gets or sets the type of the box.
        /// </summary>
        /// <value>The type of the box.</value>
        public string BoxType { get; set; }

        /// <summary>
        /// Gets or sets the firmware version.
        /// </summary>
        /// <value>The firmware version.</value>
        public string FirmwareVersion { get; set; }
    }
}
