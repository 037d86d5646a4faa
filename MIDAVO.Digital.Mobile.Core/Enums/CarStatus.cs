/*
 * Names car states; Unknown is first, so it is the default value.
 */
namespace MIDAVO.Digital.Mobile.Core.Enums
{
    public enum CarStatus
    {
        Unknown,
        Opened,
        Closed,
        OutOfReach,
        NotAvailable,
        Available,
        Connected,
        Locked,
        NoAssignment,
        NoConnection

    }
}
