using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    /// <summary>
    /// Holds app settings as one JSON string.
    /// </summary>
    class AppSettingsEntity : BaseEntity
    {
        public string Json { get; set; }
    }
}
