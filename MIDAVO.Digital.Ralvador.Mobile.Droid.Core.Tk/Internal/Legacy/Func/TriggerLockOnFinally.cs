/*
 * Exposes a parameterless .NET Action as the wrapper library's IAction; a null callback makes
 * Invoke a no-op.
 */
using System;
using Com.Ralvador.Tapkeywrapperlib;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func;

internal class TriggerLockOnFinally : Java.Lang.Object, IAction
{
    private readonly Action _callback;

    public TriggerLockOnFinally(Action callback)
    {
        _callback = callback;
    }

    public void Invoke()
    {
        _callback?.Invoke();
    }
}
