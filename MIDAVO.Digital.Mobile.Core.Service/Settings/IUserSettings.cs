using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Lab;

namespace MIDAVO.Digital.Mobile.Core.Service.Settings
{

    /// <summary>
    /// Settings per user, including the car usage history and per-box auto-trigger tuning.
    /// </summary>
    public interface IUserSettings
    {
        bool SendErrorReports { get; set; }

        /// <summary>
        /// The most recently used car id.
        /// </summary>
        int LastUsedCardId { get; set; }

        /// <summary>
        /// Recent car ids with the time each was used, maintained through UpdateLastUsedCardIds.
        /// </summary>
        IList<CarHistoryModel> LastUsedCardIds { get; }

        /// <summary>
        /// Saves the last time a fcm-Token was sent successfully
        /// </summary>
        /// <value>The fcm token sent.</value>
        public DateTimeOffset? FcmTokenSent { get; set; }

        /// <summary>
        /// Supports the last X number of used car ids and when they were used so that they can be given
        /// higher priority during a scan as it is assumed that they will be scanned again.
        /// </summary>
        /// <param name="carId">Latest car id.</param>
        void UpdateLastUsedCardIds(int carId);

        
        /// <summary>
        /// Returns whether the connected feature is activated (<c>true</c>) or not (<c>false</c>).
        /// </summary>
        /// <param name="id">The <see cref="LabId"/> to indicate which feature to check.</param>
        /// <returns>The actual lab feature activation state.</returns>
        bool GetLabFeatureActivation(LabId id);

        /// <summary>
        /// Sets the lab feature activation flag.
        /// </summary>
        /// <param name="id">The <see cref="LabId"/> to indicate which value to set.</param>
        /// <param name="active"><c>true</c> if the feature should be activated otherwise <c>false</c>.</param>
        void SetLabFeatureActivation(LabId id, bool active);

        /// <summary>
        /// Returns the threshold for a specific box. 
        /// </summary>
        /// <returns>Value of the threshold for a specific box.</returns>
        int GetAutoTriggerThreshold(string boxId);

        /// <summary>
        /// Stores the threshold for a specific box.
        /// </summary>
        void SetAutoTriggerThreshold(string boxId, int threshold);

        /// <summary>
        /// Returns the number of samples for a specific box.
        /// </summary>
        /// <returns>The number of samples for a specific box.</returns>
        int GetAutoTriggerSamples(string boxId);

        /// <summary>
        /// Stores the number of samples used for an auto trigger for a specific box.
        /// </summary>
        void SetAutoTriggerSamples(string boxId, int samples);
    }
}
