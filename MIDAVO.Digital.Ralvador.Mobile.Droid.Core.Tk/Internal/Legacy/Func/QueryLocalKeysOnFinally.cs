/*
 * Runs a parameterless callback when it is set; unlike CallbackActionFinally, any exception it
 * throws is not caught.
 */
using System;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func {
    internal class QueryLocalKeysOnFinally : Java.Lang.Object, IAction {
        readonly Action _callback;

        public QueryLocalKeysOnFinally(Action callback) {
            _callback = callback;
        }

        public void Invoke() {
            _callback?.Invoke();
        }
    }
}
