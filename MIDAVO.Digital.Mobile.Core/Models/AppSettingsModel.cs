using MIDAVO.Digital.Mobile.Core.Models.Invitation;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds basic domain entity information that will be repeatedly needed when caching is performed.
    /// </summary>
    public class AppSettingsModel
    {
        /// <summary>
        ///     Gets or sets the installation id.
        /// </summary>
        /// <value>The installation id.</value>
        public string InstallationId { get; set; }

        /// <summary>
        ///     Gets or sets the invitation waiting to be accepted.
        /// </summary>
        public InvitationModel Invitation { get; set; }
    }
}
