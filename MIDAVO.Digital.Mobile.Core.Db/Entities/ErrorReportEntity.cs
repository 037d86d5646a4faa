/*
 * Error report row keyed by its TimeStamp, so two reports with an equal TimeStamp share one key.
 */
using System;
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class ErrorReportEntity
    {
        public int? UserId { get; set; }
        [PrimaryKey]
        public DateTime TimeStamp { get; set; }
        public string PhoneInfo { get; set; }
        public string AppVersion { get; set; }
        public string Message { get; set; }
    }
}
