/*
 * Binder returned by OnBind that gives an in-process client the BackgroundLocationService instance
 * itself.
 */
using Android.OS;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Location
{
    public class BackgroundLocationServiceBinder : Binder
    {
        public BackgroundLocationServiceBinder(BackgroundLocationService service)
        {
            Service = service;
        }

        public BackgroundLocationService Service { get; }
    }
}
