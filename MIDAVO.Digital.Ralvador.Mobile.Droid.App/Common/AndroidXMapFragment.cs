/*
 * Hosts a Google Maps MapView inside an AndroidX fragment and passes each fragment lifecycle event
 * on to it, because a bare MapView needs those calls to work. OnCreateView inflates the layout,
 * starts the view and hands over any map request that GetMap queued before the view existed. When
 * the view already exists, GetMap asks it directly. OnDestroyView destroys the view and drops the
 * reference, so later requests are queued until the next OnCreateView.
 */
using System;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App;
using Android.Gms.Maps;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common
{
    /// <summary>
    ///     Wraps MapView into a fragment
    /// </summary>
    public class AndroidXMapFragment : AndroidX.Fragment.App.Fragment
    {
        MapView _mapView;
        /// <summary>
        /// Holds at most one map request made before the view existed; a second early call to
        /// GetMap overwrites the first, so only the last one is delivered.
        /// </summary>
        IOnMapReadyCallback _callback;

        public static AndroidXMapFragment NewInstance()
        {
            return new AndroidXMapFragment();
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.map_fragment_layout, container, false);
            if (view != null)
            {
                _mapView = view.FindViewById<MapView>(Resource.Id.map);
                if (_mapView != null)
                {
                    _mapView.OnCreate(savedInstanceState);
                    // The view is resumed here as soon as it is created, not only through the
                    // fragment's OnResume below.
                    _mapView.OnResume();

                    try
                    {
                        MapsInitializer.Initialize(Activity.ApplicationContext);
                    }
                    catch (Exception)
                    {
                    }

                    if (_callback != null)
                    {
                        _mapView.GetMapAsync(_callback);
                        // Cleared after delivery so a recreated view does not request the map
                        // again for the same callback.
                        _callback = null;
                    }
                }
            }
            return view;
        }

        public void GetMap(IOnMapReadyCallback callback)
        {
            if (callback == null)
                return;

            if (_mapView != null)
                _mapView.GetMapAsync(callback);
            else
                _callback = callback;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            try
            {
                if (_mapView != null) _mapView.OnDestroy();
            }
            catch (Exception)
            {
            }
            // With the field null, the lifecycle forwards below do nothing and GetMap queues its
            // callback again until a new view is created.
            _mapView = null;
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            if (_mapView != null) _mapView.OnLowMemory();
        }

        public override void OnPause()
        {
            base.OnPause();
            if (_mapView != null) _mapView.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();
            if (_mapView != null) _mapView.OnResume();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            if (_mapView != null) _mapView.OnSaveInstanceState(outState);
        }

        public override void OnStart()
        {
            base.OnStart();
            if (_mapView != null) _mapView.OnStart();
        }

        public override void OnStop()
        {
            base.OnStop();
            if (_mapView != null) _mapView.OnStop();
        }
    }
}
