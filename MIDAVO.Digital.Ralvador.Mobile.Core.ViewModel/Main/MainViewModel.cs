using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommonServiceLocator;
using Newtonsoft.Json;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Information;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.UserProfile;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Sync;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main
{
    /// <summary>
    /// The main view model.
    /// </summary>
    public partial class MainViewModel : ViewModel
    {
        #region Static Fields and Constants

        /// <summary>
        /// The tab index of the vehicles view model.
        /// </summary>
        public const int TabIndexVehicles = 0;

        /// <summary>
        /// The tab index of the user profile view model.
        /// </summary>
        public const int TabIndexUserProfile = 1;

        /// <summary>
        /// The tab index of the information view model.
        /// </summary>
        public const int TabIndexInformation = 2;

        #endregion

        #region Fields

        /// <summary>
        /// The data sync service.
        /// </summary>
        private readonly IDataSyncService _dataSyncService;

        /// <summary>
        /// The information view model.
        /// </summary>
        private InformationViewModel _informationViewModel;

        /// <summary>
        /// The key box service.
        /// </summary>
        private readonly IKeyBoxService _keyBoxService;

        /// <summary>
        /// The payload.
        /// </summary>
        private Payload _payload;

        /// <summary>
        /// The session service.
        /// </summary>
        private readonly ISessionService _sessionService;

        /// <summary>
        /// The user profile view model.
        /// </summary>
        private UserProfileViewModel _userProfileViewModel;

        /// <summary>
        /// The vehicles view model.
        /// </summary>
        private VehiclesViewModel _vehiclesViewModel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MainViewModel" /> class.
        /// </summary>
        /// <param name="sessionService">The session service.</param>
        /// <param name="dataSyncService">The data sync service.</param>
        /// <param name="keyBoxService">The key box service.</param>
        public MainViewModel(
            ISessionService sessionService,
            IDataSyncService dataSyncService,
            IKeyBoxService keyBoxService)
        {
            // The three tab view models are not created here; each is fetched from the service
            // locator on first access and then cached for the lifetime of this instance.
            _sessionService = sessionService;
            _dataSyncService = dataSyncService;
            _keyBoxService = keyBoxService;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the LOC information title.
        /// </summary>
        /// <value>
        /// The LOC information title.
        /// </value>
        public string LocInformationTitle
        {
            get
            {
                return Strings.main_information_title;
            }
        }

        /// <summary>
        /// Gets the LOC menu edit.
        /// </summary>
        /// <value>
        /// The LOC menu edit.
        /// </value>
        public string LocMenuEdit
        {
            get
            {
                return Strings.main_menu_edit;
            }
        }

        /// <summary>
        /// Gets the LOC menu logout.
        /// </summary>
        /// <value>
        /// The LOC menu logout.
        /// </value>
        public string LocMenuLogout
        {
            get
            {
                return Strings.main_menu_logout;
            }
        }

        /// <summary>
        /// Gets the LOC user profile title.
        /// </summary>
        /// <value>
        /// The LOC user profile title.
        /// </value>
        public string LocUserProfileTitle
        {
            get
            {
                // The user profile tab has no title text, unlike the vehicles and information
                // tabs.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the LOC vehicles title.
        /// </summary>
        /// <value>
        /// The LOC vehicles title.
        /// </value>
        public string LocVehiclesTitle
        {
            get
            {
                return Strings.main_vehicles_title;
            }
        }

        /// <summary>
        /// Gets the information view model.
        /// </summary>
        /// <value>
        /// The information view model.
        /// </value>
        public InformationViewModel InformationViewModel
        {
            get
            {
                if (_informationViewModel == null)
                {
                    // Resolved lazily, so a tab that is never shown or paused is never created.
                    _informationViewModel = ServiceLocator.Current.GetInstance<InformationViewModel>();
                }

                return _informationViewModel;
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected view model.
        /// </summary>
        /// <value>
        /// The index of the selected view model.
        /// </value>
        [ObservableProperty] private int _selectedViewModelIndex = -1;

        /// <summary>
        /// Gets the user profile view model.
        /// </summary>
        /// <value>
        /// The user profile view model.
        /// </value>
        public UserProfileViewModel UserProfileViewModel
        {
            get
            {
                if (_userProfileViewModel == null)
                {
                    // Resolved lazily on first access and reused afterwards, so state set on it
                    // survives tab switches.
                    _userProfileViewModel = ServiceLocator.Current.GetInstance<UserProfileViewModel>();
                }

                return _userProfileViewModel;
            }
        }

        /// <summary>
        /// Gets the vehicles view model.
        /// </summary>
        /// <value>
        /// The vehicles view model.
        /// </value>
        public VehiclesViewModel VehiclesViewModel
        {
            get
            {
                if (_vehiclesViewModel == null)
                {
                    // Resolved lazily on first access and reused afterwards, so the same instance
                    // receives every appearing and disappearing call.
                    _vehiclesViewModel = ServiceLocator.Current.GetInstance<VehiclesViewModel>();
                }

                return _vehiclesViewModel;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Debugs the asynchronous.
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        /// The System.Threading.Tasks.Task.
        /// </returns>
        public async Task DebugAsync(string arg)
        {
        }

        /// <summary>
        /// Initializes the asynchronous.
        /// </summary>
        /// <param name="payload">The payload.</param>
        /// <returns>
        /// The System.Threading.Tasks.Task.
        /// </returns>
        public override async Task InitializeAsync(string payload)
        {
            // The base class runs first; the payload is parsed afterwards and is only read later,
            // when the view appears.
            await base.InitializeAsync(payload);

            // A null or empty payload leaves the previous payload in place, so a pending digital
            // key flag is kept.
            if (!string.IsNullOrEmpty(payload))
            {
                try
                {
                    // Malformed JSON is swallowed and the previous payload is kept, so a bad
                    // payload never blocks the main screen from opening.
                    _payload = JsonConvert.DeserializeObject<Payload>(payload);
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Called when view appearing asynchronous.
        /// </summary>
        /// <returns>
        /// The System.Threading.Tasks.Task.
        /// </returns>
        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            // The index starts at -1, so the first appearance only selects the vehicles tab. On
            // later appearances the current tab is forwarded the appearing call instead.
            if (SelectedViewModelIndex < 0)
            {
                SelectedViewModelIndex = TabIndexVehicles;
            }
            else if (SelectedViewModelIndex == TabIndexVehicles)
            {
                // Only the selected tab is told it is appearing, matching the single tab paused in
                // OnViewDisappearingAsync.
                await VehiclesViewModel.OnViewAppearingAsync();
            }
            else if (SelectedViewModelIndex == TabIndexUserProfile)
            {
                await UserProfileViewModel.OnViewAppearingAsync();
            }
            else if (SelectedViewModelIndex == TabIndexInformation)
            {
                await InformationViewModel.OnViewAppearingAsync();
            }

            // Sync is started on every appearance, so it is started again after returning from
            // other screens. This class never stops it.
            _dataSyncService.Start();

            // The flag is cleared only after the navigation completes. If the navigation throws,
            // the flag stays set and the jump is tried again on the next appearance.
            if (_payload?.DigitalKeyFlag == true)
            {
                await NavigationManager.NavigateToAsync<DigitalKeyViewModel>();
                _payload.DigitalKeyFlag = false;
            }
        }

        [RelayCommand]
        public async Task UserProfileMenuAsync()
        {
            // The result is compared by string with the localized labels, so the two labels must
            // stay distinct. Cancel or dismiss matches neither and does nothing.
            var res = await UserDialogs.Instance.ActionSheetAsync(
                null,
                Strings.Cancel,
                null,
                null,
                new[] {LocMenuEdit, LocMenuLogout});

            if (string.Equals(res, LocMenuEdit))
            {
                await EditUserProfileAsync();
            }
            else if (string.Equals(res, LocMenuLogout))
            {
                await LogoutAsync();
            }
        }

        [RelayCommand]
        public async Task EditUserProfileAsync()
        {
            await NavigationManager.NavigateToAsync<EditUserProfileViewModel>(Strings.Profile);
        }

        [RelayCommand]
        public async Task LogoutAsync()
        {
            // The session is ended before leaving for onboarding, so the onboarding screen never
            // sees a logged-in session.
            await _sessionService.LogoutAsync();
            await NavigationManager.NavigateToAsync<OnboardingViewModel>();
        }

        /// <summary>
        /// Called when view disappearing asynchronous.
        /// </summary>
        /// <returns>
        /// The System.Threading.Tasks.Task.
        /// </returns>
        public override async Task OnViewDisappearingAsync()
        {
            await base.OnViewDisappearingAsync();

            // Only the selected tab is paused. An index of -1 matches no tab and pauses nothing.
            if (SelectedViewModelIndex == TabIndexVehicles)
            {
                await VehiclesViewModel.OnViewDisappearingAsync();
            }
            else if (SelectedViewModelIndex == TabIndexUserProfile)
            {
                await UserProfileViewModel.OnViewDisappearingAsync();
            }
            else if (SelectedViewModelIndex == TabIndexInformation)
            {
                await InformationViewModel.OnViewDisappearingAsync();
            }
        }

        #endregion

        /// <summary>
        /// This is the JSON shape expected by InitializeAsync. A missing DigitalKeyFlag
        /// deserializes as false.
        /// </summary>
        public class Payload
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets a value indicating whether [digital key flag].
            /// </summary>
            /// <value>
            ///   <c>true</c> if [digital key flag]; otherwise, <c>false</c>.
            /// </value>
            public bool DigitalKeyFlag { get; set; }

            #endregion
        }
    }
}
