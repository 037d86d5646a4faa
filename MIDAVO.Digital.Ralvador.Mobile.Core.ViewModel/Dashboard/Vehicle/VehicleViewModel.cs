/*
 * Backs the vehicle screen for the session's current car. It shows the car's image, plate, brand
 * and model, live status and whether a valid digital key exists, and it opens or closes the car.
 * When the view appears, it copies the car's fields and starts three subscriptions: car info sets
 * CarStatus, local keys set IsDigitalKeyAvailable, and Bluetooth discoveries of the car's box,
 * sampled every five seconds, can trigger a box availability check. When the view disappears, all
 * three subscriptions are disposed. Opening and closing use the car service's remote lock and
 * unlock when the car has a car API, and otherwise TriggerHelper with the car's box assignment,
 * which reports back through OnBoxResult.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Mobile.Core.Extensions;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using MIDAVO.Digital.Mobile.Core.Service.UI;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Vehicle
{
    public partial class VehicleViewModel : ViewModelBase
    {
        public static readonly string MsgUpdateCar = "VehicleViewModel.MsgUpdateCar";

        private readonly IAnalyticsService _analyticsService;
        private readonly IBluetoothScanner _bluetoothScanner;
        private readonly ICarService _carService;
        private readonly IDialogs _dialogs;
        private readonly IKeyBoxService _keyBoxService;
        private readonly ISessionService _sessionService;
        private readonly TriggerHelper _triggerHelper;
        private readonly IUserSettings _userSettings;
        /// <summary>
        /// These three subscriptions are created only when a current car exists on appearing, and
        /// are disposed and cleared on disappearing.
        /// </summary>
        private IDisposable _boxDiscoverySubscription;
        private IDisposable _carInfoSubscription;
        private IDisposable _digitalKeySubscription;

        /// <summary>
        /// Shows Unknown until the first car info arrives.
        /// </summary>
        [ObservableProperty] private CarStatus _carStatus = CarStatus.Unknown;
        /// <summary>
        /// Stays null until the key stream first emits, and is then always true or false.
        /// </summary>
        [ObservableProperty] private bool? _isDigitalKeyAvailable;
        [ObservableProperty] private string _brandAndModel;
        [ObservableProperty] private string _imageUrl;
        [ObservableProperty] private string _licensePlate;

        public VehicleViewModel(INavigationManager navigationManager, ISessionService sessionService,
            ICarService carService, IUserSettings userSettings, IAnalyticsService analyticsService,
            IKeyBoxService keyBoxService, ILocationService locationService, ILabService labService,
            IConnectionService connectionService, IBluetoothScanner bluetoothScanner,
            IDialogs dialogs) : base(navigationManager)
        {
            _sessionService = sessionService;
            _carService = carService;
            _userSettings = userSettings;
            _analyticsService = analyticsService;
            _keyBoxService = keyBoxService;
            _bluetoothScanner = bluetoothScanner;
            _dialogs = dialogs;

            // TriggerHelper gets the same service instances as this class and is exposed through
            // the TriggerHelper property.
            _triggerHelper = new TriggerHelper(_sessionService, keyBoxService, locationService, _dialogs,
                _analyticsService, labService, connectionService, bluetoothScanner);
        }

        [RelayCommand]
        public async Task OpenCarAsync()
        {
            await OpenBoxAsync();
        }

        [RelayCommand]
        public async Task CloseCarAsync()
        {
            await CloseBoxAsync();
        }

        public TriggerHelper TriggerHelper => _triggerHelper;

        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            _analyticsService.TrackEventPageView("Dashboard", "Car");

            // Without a current car, the displayed fields keep their previous values and no
            // subscription is started.
            var car = _sessionService?.Session?.CurrentCar;

            if (car != null)
            {
                ImageUrl = car.ImageUrl;
                LicensePlate = car.LicensePlate;
                BrandAndModel = car.BandAndModel;

                // ObserveOn uses the synchronization context current at this point, so CarStatus
                // changes are raised there.
                _carInfoSubscription = _sessionService.CarInfoObservable
                    .ObserveOn(SynchronizationContext.Current)
                    .Subscribe(carInfo =>
                    {
                        try
                        {
                            if (carInfo != null)
                            {
                                // Without an active assignment, the status is NoAssignment
                                // whatever the box reports; a null car info resets it to Unknown.
                                CarStatus = carInfo.CarModel.HasActiveAssignment ? carInfo.CarStatus : CarStatus.NoAssignment;
                            }
                            else
                            {
                                CarStatus = CarStatus.Unknown;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }, exception => { }, () => { });

                var localKeysObservable = _keyBoxService.LocalKeysObservable;

                if (localKeysObservable != null)
                {
                    _digitalKeySubscription = localKeysObservable.Subscribe(keys =>
                    {
                        // The box id comes from the car captured when the view appeared; a null
                        // key set gives null here, which counts as no key.
                        var localKeyInfo = keys?.ForBox(car.BoxIdProp);

                        // The key counts as available only if ValidBefore is set and lies in the
                        // future by the device's local clock, e.g. ValidBefore 10:00 at 09:59
                        // gives true, and at 10:00 gives false.
                        if (localKeyInfo?.ValidBefore != null && DateTime.Now < localKeyInfo.ValidBefore)
                        {
                            IsDigitalKeyAvailable = true;
                        }
                        else
                        {
                            IsDigitalKeyAvailable = false;
                        }
                    });
                }

                var boxDiscoveryObservable = _bluetoothScanner.GetBoxDiscoveryObservable(car.BoxIdProp);

                if (boxDiscoveryObservable != null)
                {
                    // Sample passes on at most the latest discovery in each five-second window,
                    // which limits how often availability is checked.
                    _boxDiscoverySubscription = boxDiscoveryObservable
                        .Sample(TimeSpan.FromSeconds(5))
                        .Subscribe(x =>
                        {
                            if (x != null)
                            {
                                var carInfo = _sessionService.CarInfo;

                                // A discovery triggers a check only while there is no car info yet
                                // or the box is reported as NoConnection.
                                if (carInfo == null || CarStatus.NoConnection == carInfo.CarStatus)
                                {
                                    _sessionService.CheckBoxAvailability();
                                }
                            }
                        });
                }
            }
        }

        public override async Task OnViewDisappearingAsync()
        {
            await base.OnViewDisappearingAsync();

            // Setting each field back to null lets the next appearing start new subscriptions
            // without touching disposed ones.
            if (_carInfoSubscription != null)
            {
                _carInfoSubscription.Dispose();
                _carInfoSubscription = null;
            }

            if (_digitalKeySubscription != null)
            {
                _digitalKeySubscription.Dispose();
                _digitalKeySubscription = null;
            }

            if (_boxDiscoverySubscription != null)
            {
                _boxDiscoverySubscription.Dispose();
                _boxDiscoverySubscription = null;
            }
        }

        private async Task OpenBoxAsync()
        {
            try
            {
                var car = _sessionService?.Session?.CurrentCar;

                if (car != null)
                {
                    // Cars with a car API are unlocked remotely and the call is awaited. Other
                    // cars go through TriggerHelper with the first Box assignment, which may be
                    // null if there is none.
                    if (car.HasCarApi)
                    {
                        var res = await _carService.CarUnlock(car.Id);

                        if (res.Model)
                        {
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        var box = car.ProductAssignments.FirstOrDefault(x => x.Type.Id == ProductTypes.Box);

                        // The outcome arrives later through OnBoxResult, not from this call.
                        _triggerHelper.OpenBox(box, OnBoxResult);
                    }

                    // The last-used car and the analytics event are recorded on both paths once
                    // the unlock returns or the trigger has started.
                    _userSettings.UpdateLastUsedCardIds(car.Id);
                    _analyticsService.TrackEventAction("Car", "Open");
                }
            }
            catch (Exception)
            {
                // Any exception from the lookup, the unlock or starting the trigger shows the
                // generic error toast.
                _dialogs.Toast(Strings.MsgGenericError);
            }
        }

        private async Task CloseBoxAsync()
        {
            try
            {
                var car = _sessionService?.Session?.CurrentCar;

                if (car != null)
                {
                    if (car.HasCarApi)
                    {
                        var res = await _carService.CarLock(car.Id);

                        if (res.Model)
                        {
                        }
                        else
                        {
                        }

                        // Closing records the analytics event and the last-used car in each
                        // branch, after the lock returns or the trigger starts.
                        _analyticsService.TrackEventAction("Car", "Close");
                        _userSettings.UpdateLastUsedCardIds(car.Id);
                    }
                    else
                    {
                        var box = car.ProductAssignments.FirstOrDefault(x => x.Type.Id == ProductTypes.Box);

                        _triggerHelper.CloseBox(box, OnBoxResult);

                        _analyticsService.TrackEventAction("Car", "Close");
                        _userSettings.UpdateLastUsedCardIds(car.Id);
                    }
                }
            }
            catch (Exception)
            {
                _dialogs.Toast(Strings.MsgGenericError);
            }
        }

        /// <summary>
        /// Callback from TriggerHelper; statuses other than Error and CoverOpen cause no UI action.
        /// </summary>
        private void OnBoxResult(BoxResult boxResult)
        {
            if (boxResult != null)
            {
                switch (boxResult.Status)
                {
                    case KeyBoxStatus.Error:
                    {
                        // With no local key info, the local key store is queried. If it has no key
                        // for this box (e.g. keys for boxes A and B, result for C), the user is
                        // sent to the digital key error page; otherwise a generic toast is shown.
                        if (boxResult.LocalKeyInfo == null)
                        {
                            _keyBoxService.QueryLocalKeys(keys =>
                            {
                                if (keys == null || keys.All(x => x.BoxId != boxResult.BoxId))
                                {
                                    // Navigation starts inside the query callback and is not
                                    // awaited.
                                    NavigationManager.NavigateToAsync<Error.DigitalKeyViewModel>(null);
                                }
                                else
                                {
                                    _dialogs.Toast(Strings.MsgGenericError);
                                }
                            });
                        }
                        else
                        {
                            _dialogs.Toast(Strings.MsgGenericError);
                        }

                        break;
                    }
                    // An open cover shows an alert telling the user the box drawer is open.
                    case KeyBoxStatus.CoverOpen:
                        _dialogs.Alert(Strings.ErrorBoxDrawerOpen);
                        break;
                }
            }
        }
    }
}
