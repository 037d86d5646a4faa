/*
 * Supplies device locations on Android in two modes. Foreground tracking creates a fused location
 * provider client from the current activity when first needed. It requests high-accuracy updates
 * and copies each reported fix into the base class's LatestLocation. Stopping removes the
 * callback, so a later start can register again. Background tracking is passed to a shared manager
 * for a given car.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.Locations;
using Android.OS;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Location;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Platform;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    public class LocationService : LocationServiceBase
    {
        private IFusedLocationProviderClient _fusedLocationProvider;
        private FusedLocationProviderCallback _fusedLocationProviderCallback;

        public LocationService(IAnalyticsService analyticsService, ICarService carService, MIDAVO.Digital.Mobile.Core.Db.ILocationCache locationCache) : base(analyticsService, carService, locationCache)
        {
        }

        /// <summary>
        /// Returns true only when this call registers a new update request. It returns false when
        /// there is no current activity or when foreground tracking is already running, because the
        /// callback field is then non-null.
        /// </summary>
        public override async Task<bool> StartForegroundTrackingAsync()
        {
            bool success = false;

            // Create fused location provider client if not yet created
            if (_fusedLocationProvider == null)
            {
                Activity activity = Xamarin.Essentials.Platform.CurrentActivity;
                if (activity != null)
                {
                    _fusedLocationProvider = LocationServices.GetFusedLocationProviderClient(activity);
                }
            }

            // If fused location provider client available
            if (_fusedLocationProvider != null && _fusedLocationProviderCallback == null)
            {
                // The activity is read again because the client may already exist from an earlier
                // call, in which case the block above was skipped.
                Activity activity = Xamarin.Essentials.Platform.CurrentActivity;
                if (activity != null)
                {
                    // Initialize location request with high accuracy, update interval of 1 second and fastest update interval of 100 milliseconds.
                    LocationRequest locationRequest = new LocationRequest()
                        .SetPriority(LocationRequest.PriorityHighAccuracy)
                        .SetInterval(1000)
                        .SetFastestInterval(100);

                    // Location callback
                    _fusedLocationProviderCallback = new FusedLocationProviderCallback(activity);
                    // The handler is attached before updates are requested, so the first delivered
                    // result reaches it.
                    _fusedLocationProviderCallback.LocationResult += FusedLocationProviderCallbackOnLocationResult;

                    // Start periodic location updates
                    await _fusedLocationProvider.RequestLocationUpdatesAsync(locationRequest, _fusedLocationProviderCallback, null);

                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// A batch with no locations is ignored, and LatestLocation keeps its previous value.
        /// Otherwise only the first entry of the batch is used. Android gives Time as milliseconds
        /// since the Unix epoch, so it converts directly to a UTC DateTimeOffset.
        /// </summary>
        private void FusedLocationProviderCallbackOnLocationResult(object sender, LocationCallbackResultEventArgs e)
        {
            if (e.Result.Locations.Any())
            {
                var latestLocation = e.Result.Locations.First();
                // Translate Location from Droid type to Core type
                LatestLocation = new MIDAVO.Digital.Mobile.Core.Models.Location(latestLocation.Latitude, latestLocation.Longitude, DateTimeOffset.FromUnixTimeMilliseconds(latestLocation.Time), false, latestLocation.Accuracy, latestLocation.Speed);
                string location = $"{nameof(LocationService)}.{nameof(FusedLocationProviderCallbackOnLocationResult)}: Lat = {LatestLocation.Latitude}, Lng = {LatestLocation.Longitude}, Ac = {LatestLocation.Accuracy:F2}";
            }
        }

        public override Task<bool> StopForegroundTrackingAsync()
        {
            bool success = false;

            // Returns false when foreground tracking was never started or is already stopped. The
            // provider client is kept for reuse.
            if (_fusedLocationProvider != null && _fusedLocationProviderCallback != null)
            {
                _fusedLocationProvider.RemoveLocationUpdates(_fusedLocationProviderCallback);

                // Clearing the callback is what lets StartForegroundTrackingAsync register a new
                // one later.
                _fusedLocationProviderCallback = null;

                success = true;
            }

            return Task.FromResult(success);
        }

        /// <summary>
        /// Always reports true. The car id goes to the shared manager singleton, and no result from
        /// it is checked here.
        /// </summary>
        public override Task<bool> StartBackgroundTrackingAsync(int carId)
        {
            BackgroundLocationServiceManager.Instance.StartService(carId);
            return Task.FromResult(true);
        }

        public override Task<bool> StopBackgroundTrackingAsync()
        {
            BackgroundLocationServiceManager.Instance.StopService();
            return Task.FromResult(true);
        }

        private class FusedLocationProviderCallback : LocationCallback
        {
            public FusedLocationProviderCallback(Activity activity)
            {
            }
        }
    }
}
