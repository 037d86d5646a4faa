/*
 * An end user with a phone number, a street address and an Azure id added to the fields that
 * EndUser holds.
 */
using MIDAVO.Digital.Global.Core.Common.Shared.Models;

namespace MIDAVO.Digital.Global.Core.Common.App.Models
{
    public class AppEndUser : EndUser
    {
        public string PhoneNumber { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string AzureId { get; set; }
    }
}
