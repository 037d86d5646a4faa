using MIDAVO.Digital.Mobile.Core.Enums;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Information about the ProductType
    /// </summary>
    public class ProductType
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public ProductTypes Id { get; set; }
    }
}
