/*
 * Settings row keyed by Id, without BaseEntity timestamps. SendErrorReports is stored as an int
 * and LastUsedCarIds as a single string.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class UserSettingsEntity
    {
        [PrimaryKey]
        public int Id { get; set; }
        public int SendErrorReports { get; set; }
        public int LastUsedCardId { get; set; }
        public string LastUsedCarIds { get; set; }
        public string FcmTokenSent { get; set; }
    }
}
