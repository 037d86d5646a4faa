/*
 * Holds a readable and writable InvitationModel as the app's invitation setting.
 */
using MIDAVO.Digital.Mobile.Core.Models.Invitation;

namespace MIDAVO.Digital.Mobile.Core.Service.Settings
{
    public interface IAppSettings
    {
        InvitationModel Invitation { get; set; }
    }
}
