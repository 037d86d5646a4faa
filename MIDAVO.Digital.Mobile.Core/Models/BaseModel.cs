using System;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds basic domain entity information that will be repeatedly needed when caching is performed.
    /// </summary>
    public class BaseModel
    {
        /// <summary>
        ///     Gets or sets the created time stamp.
        /// </summary>
        /// <value>The created time stamp.</value>
        public DateTime Created { get; set; }

        /// <summary>
        ///     Gets or sets the modified time stamp.
        /// </summary>
        /// <value>The modified time stamp.</value>
        public DateTime Modified { get; set; }
    }
}
