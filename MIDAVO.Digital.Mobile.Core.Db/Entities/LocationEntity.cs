/*
 * LocationCache keys each row by timestamp ticks and stores JSON in Content.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    public class LocationEntity
    {
        [SQLite.PrimaryKey]
        public long Id { get; set; }
        public string Content { get; set; }
    }
}
