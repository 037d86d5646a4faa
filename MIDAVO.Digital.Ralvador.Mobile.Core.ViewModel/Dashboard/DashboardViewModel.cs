/*
 * Drives the dashboard for the car currently selected in the session. It hosts one child view
 * model per tab, and ShouldShowTab decides which tabs are visible from the user's role, the car's
 * location, its box product and a lab feature flag. InitializeAsync selects the car named in the
 * JSON payload, resolves all children and links the settings child to the vehicle child's
 * TriggerHelper. Each time the view appears, the SystemSupervisor check runs, and key box scanning
 * and runtime monitoring start only if it passes. ViewAppeared also refreshes the car in the
 * background and subscribes once to session push messages, and ViewDisappeared disposes that
 * subscription so the next appearance subscribes again.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using CommonServiceLocator;
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Firmware;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Location;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Settings;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Users;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Vehicle;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.VehicleDetails;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Build;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages;
using MIDAVO.Digital.Mobile.Core.Service.Runtime;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard
{
    public partial class DashboardViewModel : ViewModel
    {
        private readonly IKeyBoxService _keyBoxService;
        private readonly ILabService _labService;
        private readonly IUserSettings _userSettings;
        private readonly IPermissionService _permissionService;
        private readonly ISchedulerService _schedulerService;
        private readonly IBuildInfoService _buildInfoService;

        private readonly ISessionService _sessionService;
        private readonly SystemSupervisor _systemSupervisor;
        /// <summary>
        /// Tab positions used by ShouldShowTab, which treats 0 to 5 as the valid range and hides
        /// any other index.
        /// </summary>
        public const int TabIndexVehicle = 0;
        public const int TabIndexVehicleDetails = 1;
        public const int TabIndexUsers = 2;
        public const int TabIndexLocation = 3;
        public const int TabIndexFirmware = 4;
        public const int TabIndexSettings = 5;
        private LocationViewModel _locationViewModel;
        /// <summary>
        /// Holds the push message subscription between ViewAppeared and ViewDisappeared; null means
        /// not subscribed, which is what allows the next subscription.
        /// </summary>
        private IDisposable _pushMessageSubscription;
        [ObservableProperty] private string _carName;

        /// <summary>
        /// Starts at -1, outside the 0 to 5 tab range; the generated SelectedTabIndex property
        /// raises change notifications.
        /// </summary>
        [ObservableProperty] private int _selectedTabIndex = -1;
        private UsersViewModel _usersViewModel;

        private VehicleDetailsViewModel _vehicleDetailsViewModel;

        private VehicleViewModel _vehicleViewModel;
        private FirmwareUpdateViewModel _firmwareUpdateViewModel;
        private VehicleSettingsViewModel _vehicleSettingsViewModel;

        public DashboardViewModel(IBuildInfoService buildInfoService,
            ISessionService sessionService,
            ISchedulerService schedulerService,
            IKeyBoxService keyBoxService,
            ILabService labService,
            IUserSettings userSettings,
            IPermissionService permissionService,
            SystemSupervisor systemSupervisor)
        {
            _buildInfoService = buildInfoService;

            _sessionService = sessionService;
            _schedulerService = schedulerService;
            _keyBoxService = keyBoxService;
            _labService = labService;
            _userSettings = userSettings;
            _permissionService = permissionService;
            _systemSupervisor = systemSupervisor;
        }

        public string LocEdit => Strings.Edit;
        public string LocVehicleTitle => Strings.dashboard_vehicle_title;
        public string LocVehicleDetailsTitle => Strings.dashboard_vehicle_details_title;
        public string LocUsersTitle => Strings.dashboard_users_title;
        public string LocLocationTitle => Strings.dashboard_location_title;
        public string LocFirmwareTitle => "Firmware";
        public string LocSettingsTitle => "Settings";

        public async Task CarDetailsMenu()
        {
            // ActionSheetAsync returns the text of the chosen button, so only a tap on the
            // localized Edit entry matches; Cancel or dismissal falls through without navigating.
            string res = await UserDialogs.Instance.ActionSheetAsync(null, Strings.Cancel, null, null, Strings.Edit);
            if (string.Equals(res, Strings.Edit))
                await EditCarDetails();
        }

        public async Task EditCarDetails()
        {
            // The current car travels as a JSON payload to EditCarViewModel.
            string payload = JsonConvert.SerializeObject(Car);
            await NavigationManager.NavigateToAsync<EditCarViewModel>(null, payload);
        }

        /// <summary>
        /// Read through the session on every access, so it follows SelectCar and refreshes at once;
        /// null when the service, the session or the current car is missing.
        /// </summary>
        public CarModel Car => _sessionService?.Session?.CurrentCar;

        /// <summary>
        /// Resolved from the service locator on first access and then cached; InitializeAsync
        /// resolves all six children again and overwrites these fields.
        /// </summary>
        public ViewModelBase VehicleViewModel => _vehicleViewModel ??
                                                 (_vehicleViewModel = ServiceLocator.Current.GetInstance<VehicleViewModel>());

        public ViewModelBase VehicleDetailsViewModel => _vehicleDetailsViewModel ??
                                                        (_vehicleDetailsViewModel = ServiceLocator.Current
                                                            .GetInstance<VehicleDetailsViewModel>());

        public ViewModelBase UsersViewModel => _usersViewModel ??
                                               (_usersViewModel = ServiceLocator.Current.GetInstance<UsersViewModel>());

        public ViewModelBase LocationViewModel => _locationViewModel ??
                                                  (_locationViewModel = ServiceLocator.Current.GetInstance<LocationViewModel>());

        public ViewModelBase FirmwareUpdateViewModel => _firmwareUpdateViewModel ??
                                                        (_firmwareUpdateViewModel = ServiceLocator.Current
                                                            .GetInstance<FirmwareUpdateViewModel>());

        public ViewModelBase VehicleSettingsViewModel => _vehicleSettingsViewModel ??
                                                         (_vehicleSettingsViewModel = ServiceLocator.Current
                                                             .GetInstance<VehicleSettingsViewModel>());

        /// <summary>
        /// False when there is no car or its role is null.
        /// </summary>
        public bool UserIsOwner => Car?.UserRole != null && Car.UserRole == UserRoles.Owner;

        public bool ShouldShowTab(int index)
        {
            // Stays null unless a rule decides, and null becomes false on return, so a tab is
            // hidden unless a branch explicitly shows it.
            bool? result = default;
            if (index >= TabIndexVehicle && index <= TabIndexSettings)
            {
                // The Users tab is shown only to the owner, and the Location tab is hidden when
                // there is no car or no current latitude.
                if (TabIndexUsers == index && !UserIsOwner)
                    result = false;
                else if (TabIndexLocation == index && (Car == null || !Car.CurrentLatitude.HasValue))
                    result = false;
                else if (TabIndexFirmware == index && Car != null)
                {
                    // Takes the first product assignment of Box type; a null ProductAssignments
                    // list also yields a null product.
                    Product product = Car.ProductAssignments?.FirstOrDefault(x => x.Type.Id == ProductTypes.Box);
                    // Exact string match on BoxType. For example, a non-owner without the
                    // FirmwareUpdate permission on a "3.3" box leaves result null, so the tab is
                    // hidden, and any other box type is hidden as well.
                    if (product != null && !string.IsNullOrEmpty(product.BoxType) &&
                       product.BoxType.Equals("3.3"))
                    {
                        // show only if owner
                        //     or if has special permission
                        if (UserIsOwner || Car.UserPermissions.FirmwareUpdate)
                            result = true;
                    }
                }
                else if (TabIndexSettings == index)
                    result = _labService.IsActive(LabId.WriteableTriggerLevels);
               
                else result = true;
            }

            return result ?? false;
        }

        public override async Task InitializeAsync(string payload)
        {
            await base.InitializeAsync(payload);

            try
            {
                // The payload is expected to be a serialized CarModel whose Id selects the session
                // car; a payload that fails to deserialize throws, the exception is swallowed, and
                // the current selection stays unchanged.
                CarModel car = JsonConvert.DeserializeObject<CarModel>(payload);
                if (car != null) _sessionService.SelectCar(car.Id);
            }
            catch (Exception)
            {
                // ignored
            }

            // Resolves every child again, replacing any instance the lazy getters created earlier.
            _vehicleViewModel = ServiceLocator.Current.GetInstance<VehicleViewModel>();
            _vehicleDetailsViewModel = ServiceLocator.Current.GetInstance<VehicleDetailsViewModel>();
            _usersViewModel = ServiceLocator.Current.GetInstance<UsersViewModel>();
            _locationViewModel = ServiceLocator.Current.GetInstance<LocationViewModel>();
            _firmwareUpdateViewModel = ServiceLocator.Current.GetInstance<FirmwareUpdateViewModel>();
            _vehicleSettingsViewModel = ServiceLocator.Current.GetInstance<VehicleSettingsViewModel>();

            // The order matters: the lab feature is enabled first, then the settings child
            // initializes with the same payload, and finally it takes the vehicle child's
            // TriggerHelper, which requires _vehicleViewModel to be assigned just above.
            _userSettings.SetLabFeatureActivation(LabId.WriteableTriggerLevels, true);
            await _vehicleSettingsViewModel.InitializeAsync(payload);
            _vehicleSettingsViewModel.TriggerHelper = _vehicleViewModel.TriggerHelper;
        }

        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            // Refreshed on every appearance, so a car renamed elsewhere shows its new name; empty
            // when no car is selected.
            CarName = Car?.Name ?? string.Empty;

            // Check may already have navigated to the prerequisites page and returned false, in
            // which case neither scanning nor monitoring starts.
            bool readyForOperation = await _systemSupervisor.Check();
            if (readyForOperation)
            {
                _keyBoxService.StartScanning();
                _systemSupervisor.Start();
            }
        }

        public override async Task OnViewDisappearingAsync()
        {
            await base.OnViewDisappearingAsync();
            // Ends runtime state monitoring so it runs only while the dashboard is visible.
            _systemSupervisor.Stop();
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            // refresh car details
            Task.Run(async () =>
            {
                try
                {
                    // Runs on a thread-pool task that ViewAppeared does not await; with no current
                    // car nothing is refreshed, and refresh failures are swallowed.
                    int? carId = _sessionService?.Session?.CurrentCar?.Id;
                    if (carId != null)
                    {
                        await _sessionService.RefreshCarAndEvent(carId.Value);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            });

            // The guard prevents a second subscription when the view appears again, and it skips
            // subscribing when the session exposes no observable.
            if (_pushMessageSubscription == null && _sessionService?.MessageObservable != null)
            {
                // ObserveOn moves handling to the main thread scheduler, so the handler runs on
                // the UI thread.
                _pushMessageSubscription = _sessionService.MessageObservable
                    .ObserveOn(_schedulerService.MainThreadScheduler)
                    .Subscribe(message =>
                    {
                        // Only TriggerLock messages that are Msg17TriggerLock instances with a
                        // correlation id are forwarded, with the box id; all other messages are
                        // dropped.
                        if (message != null && MessageType.TriggerLock == message.MessageType)
                        {
                            if (message is Msg17TriggerLock msg && msg.CorrelationId != null)
                            {
                                ExecuteTriggerLockTest(msg.CorrelationId.Value, msg.BoxId);
                            }
                        }
                    });
            }
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();

            if (_pushMessageSubscription != null)
            {
                try
                {
                    // The field is cleared in finally, so even if Dispose throws, the next
                    // ViewAppeared can subscribe again.
                    _pushMessageSubscription.Dispose();
                }
                finally
                {
                    _pushMessageSubscription = null;
                }
            }
        }

        private void ExecuteTriggerLockTest(Guid correlationId, string boxId)
        {
        }
    }
}
