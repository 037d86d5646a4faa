namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about a car owner
    /// </summary>
    public class CarOwner
    {
        /// <summary>
        ///     Gets or sets the image URL.
        /// </summary>
        /// <value>The image URL.</value>
        public string ImageUrl { get; set; }

        /// <summary>
        ///     Gets or sets the email address.
        /// </summary>
        /// <value>The email address.</value>
        public string Emailaddress { get; set; }

        /// <summary>
        ///     Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string Firstname { get; set; }

        /// <summary>
        ///     Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        public string Lastname { get; set; }

        /// <summary>
        ///    Gets or sets the vendor/dealer name.
        /// </summary>
        /// <value>The vendor</value>
        public string VendorName { get; set; }

        /// <summary>
        ///     Gets or sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// A vendor name takes precedence over the person's name. With no vendor and no names the
        /// result is a single space.
        /// </summary>
        public string Name()
        {
            var fullName = !string.IsNullOrEmpty(this.VendorName) ? this.VendorName : Firstname + " " + Lastname;
            return fullName;
        }
    }
}
