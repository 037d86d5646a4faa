/*
 * Turns a Java exception passed to Invoke into a plain .NET Exception that embeds the Java message
 * and stack trace, then reports it through the callback.
 */
using System;
using Android.Runtime;
using Com.Ralvador.Tapkeywrapperlib;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func
{
    internal class UpgradeFirmwareOnException : Java.Lang.Object, IFunc
    {
        private readonly Action<Exception> _callback;

        public UpgradeFirmwareOnException(Action<Exception> callback)
        {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object result)
        {
            // This default is used when result is null.
            Exception exception = new Exception("Exception in UpgradeFirmware.");
            try
            {
                var javaException = result?.JavaCast<Java.Lang.Exception>();
                if (javaException != null)
                {
                    var message = javaException.Message ?? string.Empty;
                    var stackTrace = javaException.StackTrace;
                    // For example, a Java message of timeout gives "Exception in UpgradeFirmware.
                    // Message = 'timeout'. Stacktrace = ..."; a null message leaves the quotes
                    // empty.
                    exception = new Exception("Exception in UpgradeFirmware. Message = '"
                                              + message
                                              + "'. Stacktrace = "
                                              + stackTrace);
                }
            }
            finally
            {
                // This runs in finally, so the callback fires even when JavaCast throws.
                _callback?.Invoke(exception);
            }

            return null;
        }
    }
}
