/*
 * States of a pending change; None is zero, the default.
 */
using MIDAVO.Digital.Mobile.Core.Enums;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    public enum PendingChange
    {
        None,
        ActivationPending,
        DeactivationPending,
        DeletionPending
    }
}
