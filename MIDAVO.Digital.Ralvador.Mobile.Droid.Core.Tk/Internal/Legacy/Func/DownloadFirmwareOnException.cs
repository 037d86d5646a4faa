/*
 * Turns the wrapper library's download error into a .NET exception for a callback. Invoke starts
 * from a generic exception and, when the argument casts to Java.Lang.Exception, replaces it with
 * one that embeds that exception's message and stack trace.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func {
	using System;
	using Android.Runtime;
	using Com.Ralvador.Tapkeywrapperlib;
	using Java.Lang;

	internal class DownloadFirmwareOnException : Java.Lang.Object, IFunc
    {
        readonly Action<System.Exception> _callback;

        public DownloadFirmwareOnException(Action<System.Exception> callback)
        {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object result)
        {
            var @default = new System.Exception("Exception in DownloadFirmware.");

            try
            {
                var exception = result != null ? result.JavaCast<Java.Lang.Exception>() : null;
                if (exception != null)
                    @default = new System.Exception($"Exception in DownloadFirmware. Message = '{exception.Message ?? string.Empty}'. Stacktrace = {exception.StackTrace}");

                return null;
            }
            finally
            {
                // This runs in finally, so the callback receives the generic exception even when
                // the cast throws.
                _callback?.Invoke(@default);
            }
        }
    }
}
