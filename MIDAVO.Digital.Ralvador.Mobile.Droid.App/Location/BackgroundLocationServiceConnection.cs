/*
 * Holds the binder of the bound location service, raises ServiceConnected once one arrives, and
 * clears it again when the connection is lost.
 */
using System;
using Android.Content;
using Android.OS;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Location
{
    public class BackgroundLocationServiceConnection : Java.Lang.Object, IServiceConnection
    {
        public event EventHandler ServiceConnected;

        public BackgroundLocationServiceConnection(BackgroundLocationServiceBinder binder)
        {
            Binder = binder;
        }

        public BackgroundLocationServiceBinder Binder { get; set; }

        public void OnServiceConnected(ComponentName name, IBinder binder)
        {
            // A binder of any other type leaves Binder unchanged and raises no event.
            if (binder is BackgroundLocationServiceBinder backgroundLocationServiceBinder)
            {
                Binder = backgroundLocationServiceBinder;
                ServiceConnected?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // Clearing Binder makes the manager treat the service as not running.
            Binder = null;
        }
    }
}
