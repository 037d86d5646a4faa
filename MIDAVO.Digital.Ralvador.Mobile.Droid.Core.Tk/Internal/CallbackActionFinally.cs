/*
 * Wraps a parameterless .NET Action as the wrapper library's IAction. Invoke skips a null action
 * and swallows any exception the action throws.
 */
using System;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal {
    internal class CallbackActionFinally : Java.Lang.Object, Com.Ralvador.Tapkeywrapperlib.IAction {
        readonly Action _action;

        public CallbackActionFinally(System.Action action) {
            _action = action;
        }

        public void Invoke() {
            try {
                _action?.Invoke();
            }
            catch(System.Exception) {
            }
        }
    }
}
