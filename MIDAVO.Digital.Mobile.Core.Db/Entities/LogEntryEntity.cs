/*
 * Logger assigns Id from timestamp ticks and stores JSON in Content.
 */
using SQLite;

namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    public class LogEntryEntity
    {
        [PrimaryKey, AutoIncrement]
        public long Id { get; set; }
        public string Content { get; set; }
    }
}
