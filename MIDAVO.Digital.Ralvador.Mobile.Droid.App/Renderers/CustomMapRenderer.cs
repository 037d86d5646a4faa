/*
 * Adjusts the native Google map behind each CustomMap once it is ready, then tells the shared
 * control that rendering is done.
 */
using Android.Gms.Maps.Model;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Maps.Android;

[assembly: ExportRenderer(typeof(MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls.CustomMap), typeof(MIDAVO.Digital.Ralvador.Mobile.Droid.App.Renderers.CustomMapRenderer))]

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Renderers
{
    public class CustomMapRenderer : MapRenderer
    {
        private readonly Android.Content.Context _context;
        public CustomMapRenderer(Android.Content.Context context) : base(context)
        {
            this._context = context;
        }

        protected override void OnMapReady(Android.Gms.Maps.GoogleMap nativeMap)
        {
            base.OnMapReady(nativeMap);

            if (nativeMap != null)
            {
                // Hides the zoom buttons and the map toolbar.
                nativeMap.UiSettings.ZoomControlsEnabled = false;
                nativeMap.UiSettings.MapToolbarEnabled = false;
                // The raw map_style resource supplies the JSON style applied to the map.
                MapStyleOptions style = MapStyleOptions.LoadRawResourceStyle(_context, Resource.Raw.map_style);
                nativeMap.SetMapStyle(style);
                if (Element is CustomMap customMap)
                {
                    // Runs only after the style is set, so listeners see the final styled map;
                    // elements that are not a CustomMap get no notice.
                    customMap.InvokeMapRendered();
                }
            }
        }
    }
}
