/*
 * Holds one firmware release's description, filled by Newtonsoft.Json from the camelCase keys
 * named in each JsonProperty attribute. Keys missing from the JSON leave the property at its
 * default value.
 */
using Newtonsoft.Json;
using System;
using System.Numerics;

namespace MIDAVO.Digital.Mobile.Core.Models.Firmware
{
    public class TkFirmwareInfo
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("manufacturerId")]
        public int ManufacturerId { get; set; }

        [JsonProperty("fwType")]
        public string FwType { get; set; }

        /// <summary>
        /// VersionCode, CompatibleFromVersion and DowngradeableToVersion are plain integers, so
        /// releases compare numerically, and a missing key reads as 0.
        /// </summary>
        [JsonProperty("versionCode")]
        public int VersionCode { get; set; }

        [JsonProperty("compatibleFromVersion")]
        public int CompatibleFromVersion { get; set; }

        [JsonProperty("downgradeableToVersion")]
        public int DowngradeableToVersion { get; set; }

        [JsonProperty("releaseLevel")]
        public int ReleaseLevel { get; set; }

        /// <summary>
        /// A missing string key leaves the property null rather than empty.
        /// </summary>
        [JsonProperty("preReleaseCaption")]
        public string PreReleaseCaption { get; set; }

        [JsonProperty("versionName")]
        public string VersionName { get; set; }

        [JsonProperty("buildString")]
        public string BuildString { get; set; }

        /// <summary>
        /// DateTimeOffset keeps any offset that is present in the JSON date string.
        /// </summary>
        [JsonProperty("releaseDate")]
        public DateTimeOffset ReleaseDate { get; set; }

        [JsonProperty("releaseNotes")]
        public string ReleaseNotes { get; set; }
    }
}
