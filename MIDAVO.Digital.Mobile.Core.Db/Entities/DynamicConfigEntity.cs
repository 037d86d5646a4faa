/*
 * Holds strings for general terms, terms, privacy, manual, imprint, support email and support
 * phone, plus inherited timestamps.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class DynamicConfigEntity : BaseEntity
    {
        public string GeneralTerms { get; set; }
        public string Terms { get; set; }
        public string Privacy { get; set; }
        public string Manual { get; set; }
        public string Imprint { get; set; }
        public string SupportEmail { get; set; }
        public string SupportPhone { get; set; }
    }
}
