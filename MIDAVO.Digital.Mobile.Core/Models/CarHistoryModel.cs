using System;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    /// One entry in the recent-car history: which car and when.
    /// </summary>
    public class CarHistoryModel
    {
        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        /// <value>The timestamp.</value>
        public DateTimeOffset Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the car identifier.
        /// </summary>
        /// <value>The car identifier.</value>
        public int CarId { get; set; }
    }
}
