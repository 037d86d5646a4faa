/*
 * Shape of one entry in the backend's firmware list JSON; FirmwareService uses only Id,
 * VersionCode and ReleaseDate, and skips entries without a ReleaseDate.
 */
using System;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware.Dto
{
    internal class FirmwareInfoDto
    {
        public string Id { get; set; }
        public int ManufacturerId { get; set; }
        public string FwType { get; set; }
        public long VersionCode { get; set; }
        public long CompatibleFromVersion { get; set; }
        public int ReleaseLevel { get; set; }
        public string VersionName { get; set; }
        public string BuildString { get; set; }
        public DateTimeOffset? ReleaseDate { get; set; }
        public string ReleaseNotes { get; set; }
        
    }
}
