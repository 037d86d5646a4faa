namespace MIDAVO.Digital.Mobile.Core.Service.Backend.User
{
    /// <summary>
    /// The profile fields a user may change, as sent to the backend.
    /// </summary>
    public class UserProfileUpdateDto
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string PhoneNumber { get; set; }
    }

    /// <summary>
    /// The profile update with a new profile picture.
    /// </summary>
    public class UserProfileWithImageUpdateDto : UserProfileUpdateDto
    {
        public byte[] Image { get; set; }
    }
}
