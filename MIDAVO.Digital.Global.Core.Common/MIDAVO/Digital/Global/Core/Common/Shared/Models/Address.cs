/*
 * An address record with an id, city, state and phone number.
 */
namespace MIDAVO.Digital.Global.Core.Common.Shared.Models
{
    public class Address
    {
        public int Id { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Phone { get; set; }
    }
}
