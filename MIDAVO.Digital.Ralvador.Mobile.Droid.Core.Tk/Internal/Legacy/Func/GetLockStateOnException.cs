/*
 * Turns the wrapper library's lock state error into a .NET exception for a callback. When the
 * argument casts to Java.Lang.Exception, its message and stack trace go into the message;
 * otherwise a generic exception is passed on.
 */
using System;
using Android.Runtime;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func {
    internal class GetLockStateOnException : Java.Lang.Object, IFunc {
        readonly Action<System.Exception> _callback;

        public GetLockStateOnException(Action<System.Exception> callback) {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object result) {
            var ex = new System.Exception("Exception in GetLockState.");

            try {
                var exception = result != null ? result.JavaCast<Java.Lang.Exception>() : null;
                if(exception != null) {
                    ex = new System.Exception($"Exception in GetLockState. Message = '{exception.Message ?? string.Empty}'. Stacktrace = {exception.StackTrace}");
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
