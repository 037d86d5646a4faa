// Stand-in of Google Play services (maps, fused location) for this machine: a map that keeps its
// camera, style and markers (nothing is drawn), and a location provider that hands the device's
// position (set with LocationServices.SetDeviceLocation) to the app's callbacks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/OnMapReadyCallback", "", "")]
	public interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady (GoogleMap googleMap);
	}

	public static class MapsInitializer
	{
		public static void Initialize (Context context) { }
	}

	[Register ("com/google/android/gms/maps/MapView", DoNotGenerateAcw = true)]
	public class MapView : Android.Widget.FrameLayout
	{
		GoogleMap map;

		public MapView (Context context) : base (context) { }

		public GoogleMap Map => map ?? (map = new GoogleMap ());

		/// <summary>
		/// The callback runs at once on the caller's thread. Android calls it later, on the main
		/// thread, when the map is ready.
		/// </summary>
		public void GetMapAsync (IOnMapReadyCallback callback) => callback.OnMapReady (Map);
		public void OnCreate (Bundle savedInstanceState) { }
		public void OnStart () { }
		public void OnResume () { }
		public void OnPause () { }
		public void OnStop () { }
		public void OnDestroy () { }
		public void OnLowMemory () { }
		public void OnSaveInstanceState (Bundle outState) { }
	}

	public sealed class UiSettings : Java.Lang.Object
	{
		public bool ZoomControlsEnabled { get; set; } = true;
		public bool MapToolbarEnabled { get; set; } = true;
	}

	public sealed class CameraUpdate : Java.Lang.Object
	{
		internal CameraUpdate (LatLng target, float zoom)
		{
			Target = target;
			Zoom = zoom;
		}
		internal LatLng Target { get; }
		internal float Zoom { get; }
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate (latLng, zoom);
	}

	[Register ("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
	public sealed class GoogleMap : Java.Lang.Object
	{
		public interface ICancelableCallback : IJavaObject
		{
			void OnFinish ();
			void OnCancel ();
		}

		public UiSettings UiSettings { get; } = new UiSettings ();
		public MapStyleOptions Style { get; private set; }
		public LatLng CameraTarget { get; private set; }
		public float CameraZoom { get; private set; }
		public List<Marker> Markers { get; } = new List<Marker> ();

		public bool SetMapStyle (MapStyleOptions style)
		{
			Style = style;
			// Any non-null style counts as applied, since the JSON is never parsed. Android
			// returns false when the style cannot be parsed.
			return style != null;
		}

		public void MoveCamera (CameraUpdate update)
		{
			CameraTarget = update.Target;
			CameraZoom = update.Zoom;
		}

		public void AnimateCamera (CameraUpdate update, int durationMs, ICancelableCallback callback)
		{
			MoveCamera (update);
			// The camera jumps at once and the duration is ignored. OnFinish is called before this
			// returns, so OnCancel is never called here.
			callback?.OnFinish ();
		}

		public void Clear () => Markers.Clear ();

		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker (options.Position, options.Title);
			Markers.Add (marker);
			return marker;
		}
	}
}

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
	public sealed class LatLng : Java.Lang.Object
	{
		public LatLng (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}
		public double Latitude { get; }
		public double Longitude { get; }
	}

	[Register ("com/google/android/gms/maps/model/MarkerOptions", DoNotGenerateAcw = true)]
	public sealed class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }
		public string Title { get; private set; }
		public MarkerOptions SetPosition (LatLng position) { Position = position; return this; }
		public MarkerOptions SetTitle (string title) { Title = title; return this; }
	}

	[Register ("com/google/android/gms/maps/model/Marker", DoNotGenerateAcw = true)]
	public sealed class Marker : Java.Lang.Object
	{
		internal Marker (LatLng position, string title)
		{
			Position = position;
			Title = title;
		}
		public LatLng Position { get; }
		public string Title { get; }
	}

	/// <summary>A map style: the JSON of one of the app's raw resources.</summary>
	[Register ("com/google/android/gms/maps/model/MapStyleOptions", DoNotGenerateAcw = true)]
	public sealed class MapStyleOptions : Java.Lang.Object
	{
		MapStyleOptions (string json) => Json = json;
		public string Json { get; }

		public static MapStyleOptions LoadRawResourceStyle (Context context, int resourceId)
		{
			var name = Android.Views.AppResources.Name ("Raw", resourceId);
			return new MapStyleOptions (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "Resources", "raw", name + ".json")));
		}
	}
}

namespace Android.Locations
{
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		public Location (string provider) => Provider = provider;
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public long Time { get; set; }
		public float Accuracy { get; set; }
		public float Speed { get; set; }
	}
}

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/LocationRequest", DoNotGenerateAcw = true)]
	public sealed class LocationRequest : Java.Lang.Object
	{
		public const int PriorityHighAccuracy = 100;
		public int Priority { get; private set; }
		public long Interval { get; private set; }
		public LocationRequest SetPriority (int priority) { Priority = priority; return this; }
		public LocationRequest SetInterval (long millis) { Interval = millis; return this; }
		/// <summary>
		/// The value is dropped here; Android keeps it as the fastest rate of updates.
		/// </summary>
		public LocationRequest SetFastestInterval (long millis) => this;
	}

	[Register ("com/google/android/gms/location/LocationResult", DoNotGenerateAcw = true)]
	public sealed class LocationResult : Java.Lang.Object
	{
		internal LocationResult (IList<Android.Locations.Location> locations) => Locations = locations;
		public IList<Android.Locations.Location> Locations { get; }
	}

	public class LocationCallbackResultEventArgs : EventArgs
	{
		public LocationCallbackResultEventArgs (LocationResult result) => Result = result;
		public LocationResult Result { get; }
	}

	[Register ("com/google/android/gms/location/LocationCallback", DoNotGenerateAcw = true)]
	public class LocationCallback : Java.Lang.Object
	{
		public event EventHandler<LocationCallbackResultEventArgs> LocationResult;

		public virtual void OnLocationResult (LocationResult result) => LocationResult?.Invoke (this, new LocationCallbackResultEventArgs (result));
	}

	[Register ("com/google/android/gms/location/FusedLocationProviderClient", "", "")]
	public interface IFusedLocationProviderClient : IJavaObject
	{
		Task RequestLocationUpdatesAsync (LocationRequest request, LocationCallback callback, Looper looper);
		Task RemoveLocationUpdates (LocationCallback callback);
	}

	public static class LocationServices
	{
		static readonly List<LocationCallback> callbacks = new List<LocationCallback> ();

		public static IFusedLocationProviderClient GetFusedLocationProviderClient (Context context) => new Client ();

		/// <summary>The device is at this position now: every requesting callback hears of it.</summary>
		public static void SetDeviceLocation (double latitude, double longitude, float accuracy = 5)
		{
			var location = new Android.Locations.Location ("fused") {
				Latitude = latitude, Longitude = longitude, Accuracy = accuracy,
				Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (),
			};
			LocationCallback[] all;
			lock (callbacks) all = callbacks.ToArray ();
			foreach (var c in all)
				c.OnLocationResult (new LocationResult (new List<Android.Locations.Location> { location }));
		}

		sealed class Client : Java.Lang.Object, IFusedLocationProviderClient
		{
			public Task RequestLocationUpdatesAsync (LocationRequest request, LocationCallback callback, Looper looper)
			{
				// The request and the looper are ignored here. The callback hears only the
				// positions given to SetDeviceLocation, on that caller's thread. Adding the same
				// callback twice makes it hear each position twice.
				lock (callbacks) callbacks.Add (callback);
				return Task.CompletedTask;
			}

			public Task RemoveLocationUpdates (LocationCallback callback)
			{
				lock (callbacks) callbacks.Remove (callback);
				return Task.CompletedTask;
			}
		}
	}
}
