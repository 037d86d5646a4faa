// Stand-in of Xamarin.Forms.Maps' Android renderer for this machine: the Forms map's native
// control is the Play services map stand-in, handed to OnMapReady once it is there.
using Android.Content;
using Android.Gms.Maps;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms.Maps.Android
{
	public class MapRenderer : ViewRenderer<Map, MapView>, IOnMapReadyCallback
	{
		public MapRenderer (Context context) : base (context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<Map> e)
		{
			base.OnElementChanged (e);
			if (Control == null && e.NewElement != null) {
				SetNativeControl (new MapView (Context));
				Control.GetMapAsync (this);
			}
		}

		protected virtual void OnMapReady (GoogleMap map)
		{
		}

		void IOnMapReadyCallback.OnMapReady (GoogleMap googleMap) => OnMapReady (googleMap);
	}
}
