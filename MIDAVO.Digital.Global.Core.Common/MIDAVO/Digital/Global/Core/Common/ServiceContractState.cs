/*
 * Contract states; the default value 0 is Active, not Unknown, which is -1.
 */
namespace MIDAVO.Digital.Global.Core.Common
{
    public enum ServiceContractState
    {
        Unknown = -1,
        Active = 0,
        TerminationPending = 1,
        Terminated = 8
    }
}
