/*
 * Shows the signed-in user's vehicles as a grouped list and reacts to invitations held by the
 * session. The base CarSelectionViewModel supplies the car list through the UpdateVehicles
 * override and the recent cars through RecentCars, and this class turns them into VehiclesGroup
 * entries in Vehicles. MainViewModel forwards its appearing and disappearing calls here while this
 * tab is selected. Appearing opens an invitation subscription and disappearing disposes it, so the
 * two calls are meant to alternate. Choosing a real car sends it as JSON to the dashboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using Xamarin.CommunityToolkit.ObjectModel;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles
{
    /// <summary>
    /// The vehicles view model.
    /// </summary>
    public class VehiclesViewModel : CarSelectionViewModel
    {
        #region Fields

        /// <summary>
        /// The analytics service.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// The dialogs.
        /// </summary>
        private readonly IDialogs _dialogs;

        /// <summary>
        /// The invitation subscription.
        /// </summary>
        private IDisposable _invitationSubscription;

        /// <summary>
        /// The invited user service.
        /// </summary>
        private readonly IInvitedUserService _invitedUserService;

        /// <summary>
        /// The session service.
        /// </summary>
        private readonly ISessionService _sessionService;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VehiclesViewModel" /> class.
        /// </summary>
        /// <param name="sessionService">The session service.</param>
        /// <param name="analyticsService">The analytics service.</param>
        /// <param name="schedulerService">The scheduler service.</param>
        /// <param name="keyBoxService">The key box service.</param>
        /// <param name="connectionService">The connection service.</param>
        /// <param name="userSettings">The user settings.</param>
        /// <param name="invitedUserService">The invited user service.</param>
        /// <param name="dialogs">The dialogs.</param>
        public VehiclesViewModel(
            ISessionService sessionService,
            IAnalyticsService analyticsService,
            ISchedulerService schedulerService,
            IKeyBoxService keyBoxService,
            IConnectionService connectionService,
            IUserSettings userSettings,
            IInvitedUserService invitedUserService,
            IDialogs dialogs)
            : base(sessionService, schedulerService, keyBoxService, connectionService, userSettings)
        {
            _sessionService = sessionService;
            _analyticsService = analyticsService;
            _invitedUserService = invitedUserService;
            _dialogs = dialogs;
            // Vehicles is created once and has no setter, so bindings keep one instance;
            // UpdateVehicles changes its contents in place instead of replacing it.
            Vehicles = new ObservableRangeCollection<VehiclesGroup>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the vehicles.
        /// </summary>
        /// <value>
        /// The vehicles.
        /// </value>
        public ObservableRangeCollection<VehiclesGroup> Vehicles { get; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Called when view appearing asynchronous.
        /// </summary>
        /// <returns>
        /// The System.Threading.Tasks.Task.
        /// </returns>
        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            // Paired with ViewDisappeared in OnViewDisappearingAsync, so the base class sees a
            // matching start and stop for each visit.
            ViewAppeared();

            _analyticsService.TrackEventPageView("Main", "Car List");

            // The subscription is kept in a field so OnViewDisappearingAsync can end it. Each item
            // waits one second, then is handled on the synchronization context captured here,
            // which is the caller's context when the view appears.
            _invitationSubscription = _sessionService.InvitationObservable
                .Delay(TimeSpan.FromSeconds(1))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(
                    async invitation =>
                    {
                        // A null invitation is ignored.
                        if (invitation != null)
                        {
                            // The handler is an async lambda passed to Subscribe, so an exception
                            // thrown inside this try is caught and reported instead of escaping
                            // from the callback.
                            try
                            {
                                UserModel user = _sessionService.Session?.User;
                                BranchLinkHelper branchLinkHelper = new BranchLinkHelper(
                                    _invitedUserService,
                                    _sessionService,
                                    _dialogs,
                                    user);

                                // An invitation is accepted only when a user is logged in and it
                                // carries an Id; otherwise the helper is built but nothing else
                                // happens.
                                if (_sessionService != null && _sessionService.UserIsLoggedIn && invitation.Id.HasValue)
                                {
                                    await branchLinkHelper.AcceptInvitation(invitation.Id.Value);
                                }
                            }
                            catch (Exception exception)
                            {
                                // Failures are sent to analytics and the subscription keeps
                                // running for later invitations.
                                _analyticsService.TrackError(exception);
                            }
                        }
                    });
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

            ViewDisappeared();

            // The null check lets this run when no subscription exists, and clearing the field
            // keeps a later call from disposing it twice.
            if (_invitationSubscription != null)
            {
                _invitationSubscription.Dispose();
                _invitationSubscription = null;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Selects the vehicle asynchronous.
        /// </summary>
        /// <param name="carSelectionItemModel">The car selection item model.</param>
        /// <returns>
        /// The System.Threading.Tasks.Task.
        /// </returns>
        public async Task SelectVehicleAsync(CarSelectionItemModel carSelectionItemModel)
        {
            // A null item or an item without a car does nothing.
            var car = carSelectionItemModel?.Car;

            if (car != null)
            {
                // Dummy cars are never opened.
                if (!car.IsDummyCar)
                {
                    // The car goes to the dashboard as a JSON string, the same string-payload form
                    // that MainViewModel reads in InitializeAsync.
                    var payload = JsonConvert.SerializeObject(car);
                    await NavigationManager.NavigateToAsync<DashboardViewModel>(car.Name, payload);
                }
            }
        }

        /// <summary>
        /// Updates the vehicles.
        /// </summary>
        /// <param name="vehicles">The vehicles.</param>
        protected override void UpdateVehicles(List<CarSelectionItemModel>? vehicles)
        {
            // A null or empty list empties the grouped list.
            if (vehicles == null || vehicles.Any() != true)
            {
                Vehicles.Clear();
            }
            else
            {
                List<VehiclesGroup> groups = new List<VehiclesGroup>();

                // The recently used group is added only when there are seven or more vehicles and
                // RecentCars is not empty. For example, 5 vehicles give one group, while 8
                // vehicles with 2 recent cars give two groups, recent first; the recent cars also
                // stay in the all vehicles group.
                if (vehicles.Count >= 7)
                {
                    List<CarSelectionItemModel>? recentlyUsedVehicles = RecentCars;

                    if (recentlyUsedVehicles?.Any() == true)
                    {
                        VehiclesGroup recentlyUsedGroup = new VehiclesGroup(
                            Strings.vehicles_recently_used_vehicles,
                            recentlyUsedVehicles);

                        groups.Add(recentlyUsedGroup);
                    }
                }

                VehiclesGroup allVehiclesGroup = new VehiclesGroup(
                    Strings.vehicles_all_vehicles,
                    vehicles);

                groups.Add(allVehiclesGroup);

                // ReplaceRange swaps all groups in one step, so the list is rebuilt from the new
                // groups rather than merged with the old ones.
                Vehicles.ReplaceRange(groups);
            }
        }

        #endregion
    }
}
