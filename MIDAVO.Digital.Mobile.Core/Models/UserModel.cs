namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    /// Holds information about a user: e.g. name, email, etc.
    /// </summary>
    public class UserModel : BaseModel
    {
        /// <summary>
        /// Image resource name used when a user has no image of its own.
        /// </summary>
        public const string DefaultImageResource = @"ic_default_user_48";

        /// <summary>
        /// Marks an id that does not identify a user.
        /// </summary>
        public const int InvalidUserId = -1;

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the azure Idp identifier.
        /// </summary>
        /// <value>The azure Idp identifier.</value>
        public string AzureId { get; set; }

        /// <summary>
        /// Gets or sets the obrevan user identifier.
        /// </summary>
        /// <value>The obrevan identifier.</value>
        public string ObrevanUserId { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>The street.</value>
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets the house number.
        /// </summary>
        /// <value>The house number.</value>
        public string HouseNumber { get; set; }

        /// <summary>
        /// Gets or sets the postal code.
        /// </summary>
        /// <value>The postal code.</value>
        public string PostalCode { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>The email address.</value>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the image URL.
        /// </summary>
        /// <value>The image URL.</value>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Plain concatenation, so a missing part leaves a leading or trailing space.
        /// </summary>
        public string Name()
        {
            return FirstName + @" " + LastName;
        }
    }
}
