/*
 * Assignment states with fixed numbers; default(EndUserToCustomerAssignmentState) is Pending,
 * which is 0.
 */
namespace MIDAVO.Digital.Global.Core.Common
{
    public enum EndUserToCustomerAssignmentState
    {
        Pending = 0,
        Confirmed = 1,
        Rejected = 2
    }
}
