using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds user settings assoicated to a particular device.
    /// </summary>
    public class UserSettingsModel
    {
        /// <summary>
        /// Whether error reports may be sent from this device.
        /// </summary>
        public bool SendErrorReports { get; set; }

        /// <summary>
        ///     Gets or sets the car identifier of the last car the trigger was used with.
        /// </summary>
        /// <value>The last primary car identifier.</value>
        public int LastUsedCardId { get; set; }

        /// <summary>
        /// Gets or sets the car identifiers of the last five cars the trigger was used with.
        /// </summary>
        /// <value>The last primary car identifiers.</value>
        public List<CarHistoryModel> LastUsedCarIds { get; set; }

        /// <summary>
        /// Time the FCM token was last sent; null means it has not been sent yet.
        /// </summary>
        public DateTimeOffset? FcmTokenSent { get; set; }
    }
}
