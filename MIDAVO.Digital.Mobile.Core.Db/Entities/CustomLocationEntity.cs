/*
 * Keyed by CarId, so each car has at most one custom location row.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class CustomLocationEntity : BaseEntity
    {
        [PrimaryKey]
        public int CarId { get; set; }
        public string CustomLocation { get; set; }
    }
}
