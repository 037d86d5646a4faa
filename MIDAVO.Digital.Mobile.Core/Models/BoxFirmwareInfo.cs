using System;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about the firmware version to be updated for the box.
    /// </summary>
    public class BoxFirmwareInfo
    {
        /// <summary>
        ///     Gets or sets the id for the firmware (from the CMS).
        /// </summary>
        /// <value>The id.</value>
        public string Id { get; set; }

        /// <summary>
        ///     Gets or sets the id for the manufacturer of the firmware package.
        /// </summary>
        /// <value>The manufacturer id.</value>
        public int? ManufacturerId { get; set; }

        /// <summary>
        ///     Gets or sets the type of the firmware (e.g. 'L1').
        /// </summary>
        /// <value>The type of the fw.</value>
        public string FwType { get; set; }

        /// <summary>
        ///     Gets or sets the version code of the firmware package in the format YYYYMMDDSS
        ///     The last two positions is for packages for the same date.
        /// </summary>
        /// <value>The release no.</value>
        public int VersionCode { get; set; }

        /// <summary>
        ///     Gets or sets the compatible from version code.
        /// </summary>
        /// <value>The compatible from version code.</value>
        public int CompatibleFromVersion { get; set; }

        /// <summary>
        ///     Gets or sets the bit field that must match the mask for asset e.g. car
        ///     within the 64bit range (bit 0). Currently there is no further use.
        /// </summary>
        /// <value>The release mask.</value>
        public int? ReleaseLevel { get; set; }

        /// <summary>
        ///     Gets or sets the readable version code e.g. 3.9.140.
        /// </summary>
        /// <value>The name of the version.</value>
        public string VersionName { get; set; }

        /// <summary>
        ///     Gets or sets the build string for the firmware.
        /// </summary>
        /// <value>The build string.</value>
        public string BuildString { get; set; }

        /// <summary>
        ///     Gets or sets the release date for the firmware package.
        /// </summary>
        /// <value>The release date.</value>
        public DateTime? ReleaseDate { get; set; }

        /// <summary>
        ///     Gets or sets the release notes.
        /// </summary>
        /// <value>The release notes.</value>
        public string ReleaseNotes { get; set; }
    }
}
