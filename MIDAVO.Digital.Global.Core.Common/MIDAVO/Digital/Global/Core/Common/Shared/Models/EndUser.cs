/*
 * Base user record with an id, an email address and a first and last name.
 */
namespace MIDAVO.Digital.Global.Core.Common.Shared.Models
{
    public class EndUser
    {
        public int Id { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
