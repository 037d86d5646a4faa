/*
 * Two-value internal lock state; Open is the default zero value.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy
{
    internal enum LockState
    {
        Open = 0,
        Closed = 1
    }
}
