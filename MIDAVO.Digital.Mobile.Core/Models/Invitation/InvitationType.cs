/*
 * Kinds of invitation; Undefined is zero, the default when unset.
 */
namespace MIDAVO.Digital.Mobile.Core.Models.Invitation
{
    public enum InvitationType
    {
        Undefined,
        Car,
        Account,
        Legacy,
        ByCrmUser
    }
}
