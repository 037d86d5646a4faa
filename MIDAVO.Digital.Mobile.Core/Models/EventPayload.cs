using System;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information assoicated to a event that happened on the car.
    /// </summary>
    public class EventPayload
    {
        /// <summary>
        /// Point in time before which the grant used for this event is valid; null when no grant is
        /// known.
        /// </summary>
        public DateTimeOffset? GrantValidBefore { get; set; }

        /// <summary>
        ///     Gets or sets the location timestamp of the scan event (all platforms).
        /// </summary>
        /// <value>The location timestamp.</value>
        public DateTimeOffset? LocationTimestamp { get; set; }

        /// <summary>
        ///     Gets or sets the location accuracy of the scan event (all platforms).
        /// </summary>
        /// <value>The location accuracy.</value>
        public double? LocationAccuracy { get; set; }

        /// <summary>
        ///     Gets or sets the location speed of the scan event (all platforms).
        /// </summary>
        /// <value>The location speed.</value>
        public double? LocationSpeed { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether the scan location is cached (all platforms).
        /// </summary>
        /// <value><c>true</c> if true otherwise false.</value>
        public bool LocationIsCached { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether the key is in the center console.
        /// </summary>
        /// <value><c>true</c> if [key in console]; otherwise, <c>false</c>.</value>
        public bool? UserConfirmationKeyInBox { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the grant already existed at the time when the User wants to trigger the command.
        /// </summary>
        /// <value><c>true</c> if [key in console]; otherwise, <c>false</c>.</value>
        public bool? GrantExistedBeforeTrigger { get; set; }

        /// <summary>
        /// Gets or sets the time difference between the beginning and the end of the scanning in milliseconds.
        /// </summary>
        /// <value>The trigger duration.</value>
        public long? TriggerDuration { get; set; }

        /// <summary>
        ///     Gets or sets the network connection type (all platforms).
        /// </summary>
        /// <value>The type of the connection.</value>
        public string ConnectionType { get; set; }

        /// <summary>
        ///     Gets or sets the phone information (all platforms).
        /// </summary>
        /// <value>The device information.</value>
        public string DeviceInfo { get; set; } = string.Empty;

        /// <summary>
        ///     Gets or sets the box feedback during connecting (box feedback).
        /// </summary>
        /// <value>The box feedback.</value>
        public string BoxFeedback { get; set; } = string.Empty;

        /// <summary>
        ///     Gets or sets a value indicating the received signal strength indicator.
        ///     Its value is maximal when the smartphone is as close as possible to the
        ///     box (about 193). The RSSI value is at its minimum (up to 0)
        ///     when the smartphone is just on the edge of its range. Therefore the
        ///     RSSI value is in the range of 0 to 193
        /// </summary>
        /// <value>The received signal strength indicator.</value>
        public int Rssi { get; set; } = 0;

        /// <summary>
        ///     Gets or sets the Grant Identifier.
        /// </summary>
        /// <value>The grant identifier.</value>
        public string GrantId { get; set; } = string.Empty;
    }
}
