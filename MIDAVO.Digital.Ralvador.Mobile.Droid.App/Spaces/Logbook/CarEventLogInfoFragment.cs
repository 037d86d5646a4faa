/*
 * Shows one car log event: car name, message, address, lock state, odometer and fuel readings, and
 * a Google Map centered on the car. OnCreateView fills the text and telemetry views from the view
 * model and requests the map, which arrives later in OnMapReady. Only then, and only when both car
 * coordinates are known, are the map frame and its two buttons made visible and a marker placed.
 * The buttons re-center the camera on the car, or start walking navigation in the Google Maps app
 * when it is installed. The map is shared through _googleMap, so the center button does nothing
 * before the map is ready.
 */
using System.Globalization;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.FloatingActionButton;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logbook
{
    public class CarEventLogInfoFragment : ViewModelFragment<LogbookDetailsViewModel>, IOnMapReadyCallback
    {
        /// <summary>
        /// This zoom level is used both for the first camera move and for re-centering. In Google
        /// Maps terms, 15 is about street level.
        /// </summary>
        private readonly float _mapZoomFactor = 15.0f;

        private Android.Gms.Maps.GoogleMap _googleMap;
        private TextView _tvCarName;
        private TextView _tvInfo;
        private TextView _tvAddressCaption;
        private TextView _tvAddress;
        private View _lockClosed;
        private View _lockOpened;

        FloatingActionButton _fabCenterOnCar;
        FloatingActionButton _fabDirectionsToCar;

        View _mapFrame;
        View _telemetryFrame;

        AndroidXMapFragment _mapFragment;

        View _carDataOdometerView;
        CarDataViewHolder _carDataOdometer;
        View _carDataFuelView;
        CarDataViewHolder _carDataFuel;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_carlog_item, container, false);
            if (view != null)
            {
                _tvCarName = view.FindViewById<TextView>(Resource.Id.tvCarName);
                if (_tvCarName != null)
                {
                    _tvCarName.Text = ViewModel.CarName;
                }

                _tvInfo = view.FindViewById<TextView>(Resource.Id.tvInfo);
                if (_tvInfo != null)
                {
                    _tvInfo.Text = ViewModel.Message;
                }

                _tvAddressCaption = view.FindViewById<TextView>(Resource.Id.tvAddressCaption);
                if (_tvAddressCaption != null)
                {
                    _tvAddressCaption.Text = ViewModel.LocAddress;
                }

                _tvAddress = view.FindViewById<TextView>(Resource.Id.tvAddress);
                if (_tvAddress != null)
                {
                    _tvAddress.Text = ViewModel.Address;
                }

                _lockClosed = view.FindViewById(Resource.Id.img_lockClosed);
                _lockOpened = view.FindViewById(Resource.Id.img_lockOpened);
                // Both icons are hidden first, then at most one is shown. An event that is neither
                // locked nor unlocked shows no lock icon.
                if (_lockClosed != null && _lockOpened != null)
                {
                    _lockClosed.Visibility = ViewStates.Gone;
                    _lockOpened.Visibility = ViewStates.Gone;

                    if (ViewModel.IsLocked)
                    {
                        _lockClosed.Visibility = ViewStates.Visible;
                    }
                    else if (ViewModel.IsUnlocked)
                    {
                        _lockOpened.Visibility = ViewStates.Visible;
                    }
                }

                _fabCenterOnCar = view.FindViewById<FloatingActionButton>(Resource.Id.fab1_center_on_car);
                if (_fabCenterOnCar != null)
                {
                    // Center On Car
                    _fabCenterOnCar.Click += (object sender, System.EventArgs args) =>
                    {
                        // This needs the map from OnMapReady and both coordinates. The camera then
                        // animates over 500 ms to the car at _mapZoomFactor.
                        if ((_googleMap != null) && ViewModel.CarLatitude.HasValue && ViewModel.CarLongitude.HasValue)
                        {
                            var position = new LatLng(ViewModel.CarLatitude.Value, ViewModel.CarLongitude.Value);
                            var update = CameraUpdateFactory.NewLatLngZoom(position, _mapZoomFactor);
                            _googleMap.AnimateCamera(update, 500, null);
                        }
                    };
                }

                _fabDirectionsToCar = view.FindViewById<FloatingActionButton>(Resource.Id.fab2_directions_to_car);
                if (_fabDirectionsToCar != null)
                {
                    // Directions To Car
                    _fabDirectionsToCar.Click += (object sender, System.EventArgs args) =>
                    {
                        if (ViewModel.CarLatitude.HasValue && ViewModel.CarLongitude.HasValue)
                        {
                            // When the Google Maps app is not installed, the tap does nothing.
                            if (IsGoogleMapsInstalled())
                            {
                                // Invariant culture keeps the decimal point a period. In a locale
                                // such as German, 48.137 would print as 48,137 and clash with the
                                // comma that separates latitude from longitude.
                                var latitude = string.Format(CultureInfo.InvariantCulture, "{0}", ViewModel.CarLatitude.Value);
                                var longitude = string.Format(CultureInfo.InvariantCulture, "{0}", ViewModel.CarLongitude.Value);
                                // In a google.navigation URI, q gives the destination and mode=w
                                // asks for walking directions.
                                var uri = Android.Net.Uri.Parse($"google.navigation:q={latitude},{longitude}&mode=w");
                                var intent = new Intent(Intent.ActionView, uri);
                                // SetPackage restricts the intent to the Google Maps app, whose
                                // presence was checked just above.
                                intent.SetPackage("com.google.android.apps.maps");
                                StartActivity(intent);
                            }
                        }
                    };
                }

                _telemetryFrame = view.FindViewById(Resource.Id.uxTelemetryFrame);
                if (_telemetryFrame != null)
                {
                    _carDataOdometerView = _telemetryFrame.FindViewById(Resource.Id.uxOdometerItemFrame);
                    _carDataOdometer = new CarDataViewHolder(_carDataOdometerView);
                    _carDataFuelView = _telemetryFrame.FindViewById(Resource.Id.uxFuelItemFrame);
                    _carDataFuel = new CarDataViewHolder(_carDataFuelView);

                    // The telemetry frame is hidden when both readings are empty; otherwise each
                    // reading row is shown or hidden on its own. For example, an odometer value
                    // with an empty fuel value leaves only the odometer row visible.
                    if (!string.IsNullOrEmpty(ViewModel.OdometerDisplay) ||
                        !string.IsNullOrEmpty(ViewModel.FuelDisplay))
                    {
                        if (!string.IsNullOrEmpty(ViewModel.OdometerDisplay))
                        {
                            _carDataOdometer.Name.Text = ViewModel.LocOdometer;
                            _carDataOdometer.Value.Text = ViewModel.OdometerDisplay;
                        }
                        else
                        {
                            _carDataOdometerView.Visibility = ViewStates.Gone;
                        }

                        if (!string.IsNullOrEmpty(ViewModel.FuelDisplay))
                        {
                            _carDataFuel.Name.Text = ViewModel.LocFuel;
                            _carDataFuel.Value.Text = ViewModel.FuelDisplay;
                        }
                        else
                        {
                            _carDataFuelView.Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        _telemetryFrame.Visibility = ViewStates.Gone;
                    }
                }

                _mapFrame = view.FindViewById(Resource.Id.map_frame);
                // The map fragment goes into the activity's fragment manager, in the container
                // with id map. GetMap(this) registers this fragment to receive the map in
                // OnMapReady.
                _mapFragment = AndroidXMapFragment.NewInstance();
                var fragmentTx = Activity.SupportFragmentManager.BeginTransaction();
                fragmentTx.Add(Resource.Id.map, _mapFragment, "map");
                fragmentTx.Commit();
                _mapFragment?.GetMap(this);
            }

            return view;
        }

        /// <summary>
        /// Stores the map for the center button and applies the raw map style. Without both
        /// coordinates, the buttons and map frame are not made visible here and no marker is drawn.
        /// </summary>
        public async void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;
            _googleMap.SetMapStyle(MapStyleOptions.LoadRawResourceStyle(Context, Resource.Raw.ArrivalMap));

            if (ViewModel.CarLatitude.HasValue && ViewModel.CarLongitude.HasValue)
            {
                // _fabCenterOnCar, _fabDirectionsToCar and _mapFrame are dereferenced without checks, so the layout must
                // contain them.
                _fabCenterOnCar.Visibility = ViewStates.Visible;
                _fabDirectionsToCar.Visibility = ViewStates.Visible;

                _mapFrame.Visibility = ViewStates.Visible;
                await UpdateMapAsync(ViewModel.CarLatitude.Value, ViewModel.CarLongitude.Value);
            }
        }

        /// <summary>
        /// Runs synchronously and returns a completed task. It does nothing when the fragment has
        /// no Activity or the map is not ready. Otherwise it removes earlier markers, moves the
        /// camera to the car without animation, and adds one marker there.
        /// </summary>
        private Task UpdateMapAsync(double carLat, double carLng)
        {
            if ((Activity != null) && (_googleMap != null))
            {
                _googleMap.Clear();

                var carPos = new LatLng(carLat, carLng);
                _googleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(carPos, _mapZoomFactor));
                var options = new MarkerOptions();
                options.SetPosition(carPos);
                _googleMap.AddMarker(options);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// GetApplicationInfo throws when the package is absent. That exception, and any other, is
        /// caught and reported as not installed, and a null Activity or PackageManager also yields
        /// false.
        /// </summary>
        private bool IsGoogleMapsInstalled()
        {
            var isInstalled = false;

            try
            {
                var info = Activity?.PackageManager?.GetApplicationInfo("com.google.android.apps.maps", 0);
                if (info != null)
                {
                    isInstalled = true;
                }
            }
            catch
            {
            }

            return isInstalled;
        }
    }
}
