namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about an invited user.
    /// </summary>
    public class InvitedUser : BaseModel
    {
        /// <summary>
        ///     Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string FirstName { get; set; }

        /// <summary>
        ///     Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        public string LastName { get; set; }

        /// <summary>
        ///     Gets or sets the car identifier.
        /// </summary>
        /// <value>The car identifier.</value>
        public int CarId { get; set; }

        /// <summary>
        ///     Gets or sets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public int UserId { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether this <see cref="InvitedUser" /> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public bool Active { get; set; }

        /// <summary>
        ///     Gets or sets the image URL.
        /// </summary>
        /// <value>The image URL.</value>
        public string ImageUrl { get; set; }

        /// <summary>
        ///     Gets or sets the pending change.
        /// </summary>
        /// <value>The pending change.</value>
        public PendingChange PendingChange { get; set; }

        /// <summary>
        ///     Gets the display name: e.g. Max Musterman.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName => $"{this.FirstName} {this.LastName}";

        /// <summary>
        ///     Gets the initials.
        /// </summary>
        /// <value>The initials.</value>
        public string Initials
        {
            // At most two characters. A missing part is skipped, e.g. FirstName "Max" with no
            // LastName gives "M".
            get
            {
                var initials = string.Empty;
                if (!string.IsNullOrEmpty(this.FirstName))
                {
                    initials = this.FirstName.Substring(0, 1);
                }

                if (!string.IsNullOrEmpty(this.LastName))
                {
                    initials += this.LastName.Substring(0, 1);
                }

                return initials;
            }
        }
    }
}
