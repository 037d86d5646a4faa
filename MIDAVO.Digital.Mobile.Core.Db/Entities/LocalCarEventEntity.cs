/*
 * JSON text row keyed by an Id that the caller assigns.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class LocalCarEventEntity : BaseEntity
    {
        [PrimaryKey] public int Id { get; set; }
        public string Json { get; set; }
    }
}
