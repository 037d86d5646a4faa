/*
 * Row pairing a box id string with feedback text, plus inherited timestamps.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class BoxFeedbackEntity : BaseEntity
    {
        public string BoxId { get; set; }
        public string BoxFeedback { get; set; }
    }
}
