/*
 * An int-backed lock state in which Open is 0 and Closed is 1.
 */
namespace MIDAVO.Digital.Global.Core.Common.App.Models
{
    public enum LockState
    {
        Open = 0,
        Closed = 1
    }
}
