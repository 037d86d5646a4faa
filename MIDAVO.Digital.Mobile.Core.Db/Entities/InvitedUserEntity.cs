/*
 * Invited user row keyed by a single string column. It stores names, car, user, an image URL, and
 * Active and PendingChange values as ints.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class InvitedUserEntity : BaseEntity
    {
        [PrimaryKey]
        public string CompositePrimaryKey { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int CarId { get; set; }
        public int UserId { get; set; }
        public int Active { get; set; }
        public string ImageUrl { get; set; }

        public int PendingChange { get; set; }
    }
}
