/*
 * Shows where the session's current car is and what its address is, and can open the platform maps
 * app to walk to it. The constructor seeds CarLocation from the car's stored coordinates. When the
 * view appears, a polling subscription refreshes the car and its events while the event cache has
 * no pending event, and a car-info subscription recomputes location and address each time the
 * session publishes. The newest cached position event takes precedence over the car's stored
 * coordinates. Both subscriptions are created anew on each appearance and disposed when the view
 * disappears.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using Xamarin.Essentials;
using Xamarin.Forms;
using Resx = MIDAVO.Digital.Mobile.Core.Localization.Resx;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Location
{
    public partial class LocationViewModel : ViewModelBase
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ISessionService _sessionService;
        private readonly IEventCache _eventCache;
        /// <summary>
        /// Created in OnViewAppearingAsync and disposed in OnViewDisappearingAsync; the car-info
        /// handler may also dispose the update subscription early and null it.
        /// </summary>
        private IDisposable _carInfoSubscription;
        private IDisposable _carUpdateSubscription;

        [ObservableProperty]
        private string _carAddress;

        [ObservableProperty]
        private GeoLocation _carLocation;

        public LocationViewModel(
            INavigationManager navigationManager, ISessionService sessionService, IEventCache eventCache, IAnalyticsService analyticsService) : base(navigationManager)
        {
            _sessionService = sessionService;
            _eventCache = eventCache;
            _analyticsService = analyticsService;
            var car = _sessionService?.Session?.CurrentCar;
            // Gives the map the stored position as soon as the page binds, before the first
            // car-info notification arrives.
            _carLocation = GeoLocation.Create(car?.CurrentLatitude, car?.CurrentLongitude);
        }


        public string LocLastKnownPosition => Resx.Strings.location_last_known_position;

        public string LocStartNavigation => Resx.Strings.location_start_navigation;
        public CarModel Car => _sessionService?.Session?.CurrentCar;
        public string CarName => Car?.Name ?? string.Empty;

        [RelayCommand]
        public async Task StartNavigation()
        {
            var car = Car;
            // Both coordinates are required; if either is missing, the command does nothing.
            if (car?.CurrentLatitude != null && car.CurrentLongitude != null)
            {
                if (Device.RuntimePlatform == "Android")
                {
                    _analyticsService.TrackEventAction("Navigation", "Google Maps");
                }
                else if (Device.RuntimePlatform == "iOS")
                {
                    _analyticsService.TrackEventAction("Navigation", "Apple Maps");
                }

                var lat = Car.CurrentLatitude.Value;
                var lng = Car.CurrentLongitude.Value;

                // Launches the platform maps app with walking directions to the car, labelled with
                // the car name, which may be empty.
                await Map.OpenAsync(new Xamarin.Essentials.Location(lat, lng), new MapLaunchOptions()
                {
                    Name = CarName,
                    NavigationMode = NavigationMode.Walking
                });
            }
        }

        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            _analyticsService.TrackEventPageView("Dashboard", "Map");

            if (_sessionService != null)
            {
                var carId = _sessionService.Session?.CurrentCar?.Id;
                if (carId != null)
                {
                    // The first tick comes after 2 s, then one every 5 s (2, 7, 12 s …). Each tick
                    // becomes a deferred async call, and Switch keeps only the newest one, so a
                    // refresh still running when the next tick arrives is unsubscribed. Refresh
                    // exceptions are swallowed so one failure does not end the polling.
                    _carUpdateSubscription = Observable.Timer(TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(5)).Select(x =>
                        Observable.FromAsync(async () =>
                        {
                            // A pending event in the cache suppresses the server refresh for this
                            // tick.
                            var pendingEvent = _eventCache.GetLatest();
                            if (pendingEvent == null)
                            {
                                try
                                {
                                    await _sessionService.RefreshCarAndEvent(carId.Value);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        })).Switch().Subscribe(_ =>
                    {
                    });
                }

                // Notifications are marshalled to the context that is current when the view
                // appears, so the bound properties change on that thread.
                _carInfoSubscription = _sessionService.CarInfoObservable.ObserveOn(SynchronizationContext.Current)
                    .Subscribe((CarInfo carInfo) =>
                    {
                        GeoLocation geoLocation = null;
                        string carAddress = string.Empty;
                        // OrderBy is stable, so LastOrDefault returns the newest position event;
                        // on equal Created times, the one later in cache order wins.
                        var lastLocEvent = _eventCache.GetAll().Where(x => x.Type == EventType.Position)
                            .OrderBy(x => x.Created).LastOrDefault();
                        if (lastLocEvent == null)
                        {
                            var car = carInfo?.CarModel;
                            if (car != null)
                            {
                                // Update current position from current car.
                                var lat = car.CurrentLatitude;
                                var lng = car.CurrentLongitude;
                                geoLocation = GeoLocation.Create(lat, lng);
                                carAddress = car.CurrentLocation;

                                // Once disposed here, polling stays off until the view appears
                                // again and OnViewAppearingAsync recreates it.
                                if (!string.IsNullOrEmpty(carAddress) && _carUpdateSubscription != null )
                                {
                                    // If address is determined error situations will be handled by the event cache loader instead of the car cache loader
                                    _carUpdateSubscription.Dispose();
                                    _carUpdateSubscription = null;
                                }
                            }
                        }
                        else
                        {
                            // On this path carAddress stays empty, so the address shown is cleared
                            // whenever a cached position event supplies the location.
                            geoLocation =
                                GeoLocation.Create(lastLocEvent.Latitude, lastLocEvent.Longitude);
                        }

                        if (geoLocation != null && CarLocation != geoLocation)
                        {
                            // Only update location for changes to avoid unnecesarry updates.
                            CarLocation = geoLocation;
                        }

                        // Assigned on every notification, including an empty value, so a stale
                        // address never lingers.
                        CarAddress = carAddress;
                    }, (error) =>
                    {
                    });
            }
        }

        public override async Task OnViewDisappearingAsync()
        {
            await base.OnViewDisappearingAsync();

            // Nulling each field lets the next appearance create fresh subscriptions and stops
            // both polling and updates while the page is hidden.
            if (_carInfoSubscription != null)
            {
                _carInfoSubscription.Dispose();
                _carInfoSubscription = null;
            }

            if (_carUpdateSubscription != null)
            {
                _carUpdateSubscription.Dispose();
                _carUpdateSubscription = null;
            }

        }
    }
}
