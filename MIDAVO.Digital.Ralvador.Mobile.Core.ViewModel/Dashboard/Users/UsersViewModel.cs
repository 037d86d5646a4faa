/*
 * Backs the users screen for the current car: it lists the users invited to that car, shares new
 * invitation links, removes users and changes whether they are active. When the view appears, it
 * logs a page view, starts a background reload of invited users through the session service, and
 * subscribes to the session's invited-users stream. That subscription is the only place that sets
 * InvitedUsers and InfoText. Deleting a user calls the backend and then reloads through the
 * session, so the stream pushes the updated list.
 */
using Acr.UserDialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using System.Reactive.Subjects;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Essentials;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Users
{
    public partial class UsersViewModel : ViewModelBase
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IConfigurationService _configurationService;
        private readonly IDialogs _dialogs;
        private readonly IInvitedUserService _invitedUserService;
        private readonly ISessionService _sessionService;
        private readonly IUserService _userService;
        /// <summary>
        /// Stays null until the getter first runs or a value arrives from the session stream.
        /// </summary>
        private InvitedUsersModel _invitedUsers;

        [ObservableProperty] private string _infoText;

        public UsersViewModel(INavigationManager navigationManager, IDialogs dialogs, IInvitedUserService invitedUserService,
            IAnalyticsService analyticsService, IConfigurationService configurationService,
            IUserService userService, ISessionService sessionService) : base(navigationManager)
        {
            _dialogs = dialogs;
            _invitedUserService = invitedUserService;
            _analyticsService = analyticsService;
            _configurationService = configurationService;
            _userService = userService;
            _sessionService = sessionService;
        }

        public string LocLogbookTitle => Strings.Logbook;
        public string LocalizationInviteUser => Strings.InviteUser;
        public string LocInfoText => Strings.users_info_text;

        public InvitedUsersModel InvitedUsers
        {
            // Creates an empty model on first read, so a binding that reads before any data
            // arrives gets an empty list instead of null.
            get => _invitedUsers ?? (_invitedUsers = InvitedUsersModel.Empty());
            set
            {
                _invitedUsers = value;

                OnPropertyChanged(nameof(InvitedUsers));
            }
        }

        [RelayCommand]
        public async Task ShowLogbook()
        {
            await NavigationManager.NavigateToAsync<Logbook.LogbookViewModel>(null);
        }

        public int CurrentUserId
        {
            get
            {
                // -1 means there is no session user; InviteUserAsync checks for this value.
                var value = -1;

                if (_sessionService?.Session?.User != null)
                {
                    value = _sessionService.Session.User.Id;
                }
                return value;
            }
        }

        public int CurrentCarId
        {
            get
            {
                // -1 means there is no current car.
                var value = -1;

                if (Car != null)
                {
                    value = Car.Id;
                }

                return value;
            }
        }

        public CarModel Car => _sessionService?.Session?.CurrentCar;

        [RelayCommand]
        public async Task InviteUserAsync()
        {
            var carOwnerId = CurrentUserId;
            var carId = CurrentCarId;

            // If there is no car, user or car id, the command does nothing and no loading dialog
            // appears.
            if (Car != null && carOwnerId != -1 && carId != -1)
            {
                try
                {
                    // The loading dialog is shown before the backend call, and the finally block
                    // hides it even if the invitation or the share sheet throws.
                    _dialogs.ShowLoading();

                    var result = await _invitedUserService.CreateInvitation(carOwnerId, carId);
                    // The response model is the invitation link; if it is null or empty, nothing
                    // is shared and no analytics event is sent.
                    var invitationLink = result.Model;

                    if (!string.IsNullOrEmpty(invitationLink))
                    {
                        var title = Strings.InvitationTitle ?? "";
                        // The configuration service builds the shared message around the link, and
                        // the localized title falls back to an empty string.
                        var text = _configurationService.InvitationTemplate(invitationLink);

                        ShareTextRequest shareTextRequest = new ShareTextRequest(text, title);

                        await Share.RequestAsync(shareTextRequest);

                        // The event is logged only after the share request returns.
                        _analyticsService.TrackEventAction("User", "Invite");
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    _dialogs.HideLoading();
                }
            }
        }

        [RelayCommand]
        public async Task DeleteUserAsync(InvitedUser user)
        {
            // A null user is ignored, and a single id is wrapped in a list so it goes through the
            // shared delete path.
            if(user != null)
            {
                await DeleteUsersAsync(new List<int> { user.UserId });
            }
        }

        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            _analyticsService.TrackEventPageView("Dashboard", "Users");

            // Not awaited; the loaded list reaches the view only through the subscription below.
            LoadInvitedUsers();

            if(_sessionService?.InvitedUsersObservable != null)
            {
                var invitedUsersSubscription = _sessionService.InvitedUsersObservable.Subscribe(invitedUsers =>
                {
                    InvitedUsers = invitedUsers;

                    // A null list or zero users shows the localized hint, and any other count
                    // (e.g. two users) clears it.
                    if (invitedUsers?.Users == null || invitedUsers.Users.Count() == 0)
                    {
                        InfoText = LocInfoText;
                    }
                    else
                    {
                        InfoText = string.Empty;
                    }
                });

                // The base class's CompositeDisposable owns this subscription's lifetime.
                CompositeDisposable.Add(invitedUsersSubscription);
            }
        }

        public void LoadInvitedUsers()
        {
            // Runs on the thread pool and the task is not returned, so callers get neither
            // completion nor exceptions from the load.
            Task.Run(async () =>
            {
                if (_sessionService != null)
                {
                    await _sessionService.LoadInvitedUsersAsync();
                }
            });
        }

        public async Task UpdateInvitedUser(InvitedUser invitedUser)
        {
            // Only positive user ids are sent, and Active already holds the requested state: true
            // marks ActivationPending, false marks DeactivationPending.
            if (invitedUser != null && 0 < invitedUser.UserId)
            {
                invitedUser.PendingChange = invitedUser.Active ? PendingChange.ActivationPending : PendingChange.DeactivationPending;

                var result = await _userService.ChangePermission(invitedUser.UserId, invitedUser.CarId, invitedUser.Active);
            }
        }

        private async Task<bool> DeleteUsersAsync(List<int> userIds)
        {
            // Returns true only when a current car exists and the backend reports success; a null
            // or empty id list returns false right away.
            var success = false;

            if (userIds != null && userIds.Any())
            {
                try
                {
                    var car = _sessionService?.Session?.CurrentCar;

                    if (car != null)
                    {
                        _dialogs.ShowLoading();

                        var result = await _userService.DeletePermission(car.Id, userIds);

                        if (result.Model)
                        {
                            success = true;
                            // After a successful delete, the list is reloaded, which reaches the
                            // view through the session's invited-users stream.
                            await _sessionService.LoadInvitedUsersAsync();
                        }
                    }
                }
                finally
                {
                    // Runs whether the delete succeeds or throws; there is no catch, so exceptions
                    // reach the caller.
                    _dialogs.HideLoading();
                }
            }

            return success;
        }
    }
}
