/*
 * Turns the wrapper library's key query error into a .NET exception for a callback. The Java
 * exception's message and stack trace are embedded when the argument casts to one; otherwise a
 * generic exception is passed on.
 */
using System;
using Android.Runtime;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func {
    internal class QueryLocalKeysOnException : Java.Lang.Object, IFunc {
        readonly Action<System.Exception> _callback;

        public QueryLocalKeysOnException(Action<System.Exception> callback) {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object result) {
            var ex = new System.Exception("Exception in QueryLocalKeys.");

            try {
                var exception = result != null ? result.JavaCast<Java.Lang.Exception>() : null;
                if(exception != null) {
                    ex = new System.Exception($"Exception in QueryLocalKeys. Message = '{exception.Message ?? string.Empty}'. Stacktrace = {exception.StackTrace}");
                }

                return null;
            }
            finally {
                // This runs in finally, so the callback fires even if the cast throws.
                _callback?.Invoke(ex);
            }
        }
    }
}
