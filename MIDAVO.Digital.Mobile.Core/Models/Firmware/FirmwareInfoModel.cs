/*
 * Describes a firmware release by id, version code and release date, all fixed at construction;
 * only Display can be changed afterwards, so a caller can attach a label.
 */
using System;

namespace MIDAVO.Digital.Mobile.Core.Models.Firmware
{
    public class FirmwareInfoModel
    {
        public FirmwareInfoModel(string id, long versionCode, DateTimeOffset releaseDate)
        {
            Id = id;
            VersionCode = versionCode;
            ReleaseDate = releaseDate;
        }

        public string Id { get; }

        public long VersionCode { get; }

        public DateTimeOffset ReleaseDate { get; }

        public string Display { get; set; }
    }
}
