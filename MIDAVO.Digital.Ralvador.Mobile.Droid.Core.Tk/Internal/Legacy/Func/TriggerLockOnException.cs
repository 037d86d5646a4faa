/*
 * Adapts a Java-side failure callback into a .NET Action<Exception>. When Invoke receives a Java
 * exception object, it wraps that exception's message and stack trace in a TkTriggerLockException
 * and hands it to the supplied callback.
 */
using System;
using Android.Runtime;
using Com.Ralvador.Tapkeywrapperlib;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Exceptions;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func
{
    internal class TriggerLockOnException : Java.Lang.Object, IFunc
    {
        private readonly Action<Exception> _callback;

        public TriggerLockOnException(Action<Exception> callback)
        {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object result)
        {
            // This default is what the callback gets when result is null.
            Exception exception = new TkTriggerLockException("TriggerLock failed.");
            try
            {
                var javaException = result?.JavaCast<Java.Lang.Exception>();
                if (javaException != null)
                {
                    var message = javaException.Message ?? string.Empty;
                    var stackTrace = javaException.StackTrace;
                    var text = "Message = "
                               + message
                               + Environment.NewLine
                               + "Stacktrace = "
                               + stackTrace;
                    exception = new TkTriggerLockException("TriggerLock failed.", new Exception(text));
                }
            }
            finally
            {
                // The callback runs in finally, so it still gets the default exception if JavaCast
                // throws; the cast error then propagates out of Invoke.
                _callback?.Invoke(exception);
            }

            // Nothing is returned to the Java side.
            return null;
        }
    }
}
