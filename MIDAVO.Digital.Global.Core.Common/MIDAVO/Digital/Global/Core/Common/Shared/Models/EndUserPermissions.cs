/*
 * Links one end user to one car by id and marks whether that link is active.
 */
namespace MIDAVO.Digital.Global.Core.Common.Shared.Models
{
    public class EndUserPermissions
    {
        public int EndUserId { get; set; }
        public int CarId { get; set; }
        public bool Active { get; set; }
    }
}
