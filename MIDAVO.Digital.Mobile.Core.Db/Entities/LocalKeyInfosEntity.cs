/*
 * JSON text row whose Id SQLite assigns by auto-increment on insert.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class LocalKeyInfosEntity : BaseEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Json { get; set; }
    }
}
