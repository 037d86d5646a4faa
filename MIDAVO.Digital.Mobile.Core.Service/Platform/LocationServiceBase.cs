/*
 * Reads the device position through the Geolocator plugin in two ways. CurrentLocationAsync is a
 * one-shot read: it checks location permission, tries a fresh fix and falls back to the last known
 * position. Foreground tracking listens for position changes and stores each one in
 * LatestLocation. StartForegroundTrackingAsync attaches OnPositionChanged only after listening has
 * started, and StopForegroundTrackingAsync detaches it, so LatestLocation gets values only while
 * tracking runs. Background tracking is left to subclasses, which also receive the analytics, car
 * and cache services that the constructor stores.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using Permissions = Xamarin.Essentials.Permissions;
using PermissionStatus = Xamarin.Essentials.PermissionStatus;
using Location = MIDAVO.Digital.Mobile.Core.Models.Location;

namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public abstract class LocationServiceBase : ILocationService
    {
        protected readonly IAnalyticsService AnalyticsService;
        protected readonly ICarService CarService;
        protected readonly ILocationCache LocationCache;

        /// <summary>
        /// Used only when the caller passes no cancellation token, so a fresh fix waits at most
        /// three seconds before the last known position is tried.
        /// </summary>
        private readonly TimeSpan _locationTimeout = TimeSpan.FromSeconds(3);

        protected LocationServiceBase(IAnalyticsService analyticsService,
                             ICarService carService,
                             ILocationCache locationCache)
        {
            AnalyticsService = analyticsService;
            CarService = carService;
            LocationCache = locationCache;
        }

        /// <summary>
        /// Stays null until the first position event after foreground tracking starts; the one-shot
        /// methods do not update it.
        /// </summary>
        public Location LatestLocation { get; protected set; }

        public async Task<Location> CurrentLocationAsync()
        {
            return await CurrentLocationAsync(CancellationToken.None);
        }
        /// <summary>
        /// Returns null in three cases: the plugin is unsupported, when-in-use location permission
        /// is not granted, or neither a fresh nor a last known position is obtained.
        /// </summary>
        public async Task<Location> CurrentLocationAsync(CancellationToken cancellationToken)
        {
            Location location = null;

            if (CrossGeolocator.IsSupported)
            {
                var locationPermissionStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

                if (locationPermissionStatus == PermissionStatus.Granted)
                {
                    Position position = null;
                    var isCachedLocation = false;

                    try
                    {
                        // A real token replaces the three-second timeout, so the plugin waits
                        // until the token cancels and the caller decides how long this takes.
                        if (cancellationToken != CancellationToken.None)
                        {
                            position = await CrossGeolocator.Current.GetPositionAsync(cancelToken: cancellationToken);
                        }
                        else
                        {
                            position = await CrossGeolocator.Current.GetPositionAsync(timeout: _locationTimeout);
                        }
                    }
                    catch (TaskCanceledException)
                    {
                        // cancel requested
                    }
                    catch (Exception exception)
                    {

                    }

                    // Reached after a timeout, a cancellation or any other failure of the fresh
                    // fix. The last known position is flagged as cached so callers can tell it may
                    // be old.
                    if (position == null)
                    {
                        try
                        {
                            position = await CrossGeolocator.Current.GetLastKnownLocationAsync();
                            isCachedLocation = true;
                        }
                        catch (Exception exception)
                        {
                            AnalyticsService.TrackError(exception);
                        }
                    }

                    // The timestamp is converted to local time here, e.g. a fix at 10:00 UTC on a
                    // UTC+2 device becomes 12:00.
                    if(position!=null)
                        location = new Location(position.Latitude,
                                                    position.Longitude,
                                                    position.Timestamp.ToLocalTime(),
                                                    isCachedLocation,
                                                    position.Accuracy,
                                                    position.Speed);
                }
            }
            return location;
        }

        public virtual async Task<bool> StartForegroundTrackingAsync()
        {
            var success = false;

            if (CrossGeolocator.IsSupported)
            {
                // When the plugin is already listening, this returns false and adds no handler, so
                // this method never attaches OnPositionChanged twice.
                if (!CrossGeolocator.Current.IsListening)
                {
                    // Requests updates at most every 500 ms and after at least 1 meter of
                    // movement, without heading.
                    success = await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromMilliseconds(500), 1, false);

                    try
                    {
                        if (success)
                        {
                            CrossGeolocator.Current.PositionChanged += OnPositionChanged;
                        }
                    }
                    catch (Exception exception)
                    {
                        // ignore
                        // no PositionSource on AndroidManifest throws exception..
                    }
                }
            }

            return success;
        }

        public virtual async Task<bool> StopForegroundTrackingAsync()
        {
            var success = false;

            if (CrossGeolocator.IsSupported)
            {
                if (CrossGeolocator.Current.IsListening)
                {
                    try
                    {
                        success = await CrossGeolocator.Current.StopListeningAsync();
                        // The handler is detached only after the stop call returns; if stopping
                        // throws, the handler stays attached and false is returned.
                        CrossGeolocator.Current.PositionChanged -= OnPositionChanged;
                    }
                    catch (Exception exception)
                    {
                        // ignore
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Short-circuits, so Current is not touched on platforms where the plugin is unsupported.
        /// </summary>
        public bool IsGeoLocationAvailable => CrossGeolocator.IsSupported && CrossGeolocator.Current.IsGeolocationAvailable;

        private void OnPositionChanged(object sender, PositionEventArgs e)
        {
            var p = e.Position;

            if (p != null)
            {
                var msg = $"{nameof(LocationServiceBase)}.{nameof(OnPositionChanged)}: " +
                          $"Lat = {p.Latitude}, " +
                          $"Lng = {p.Longitude}, " +
                          $"Ac = {p.Accuracy:F2}";

                // The timestamp is stored without local-time conversion and with the cached flag
                // false, unlike the values CurrentLocationAsync builds.
                LatestLocation = new Location(p.Latitude, p.Longitude, p.Timestamp, false, p.Accuracy, p.Speed);
            }
        }

        public abstract Task<bool> StartBackgroundTrackingAsync(int carId);

        public abstract Task<bool> StopBackgroundTrackingAsync();
    }
}
