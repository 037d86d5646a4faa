/*
 * Starts sign-in or sign-up when the view appears and routes the user by the outcome. ViewAppeared
 * picks a path from AuthType and queues it on the main thread. LoginAsync and RegisterAsync both
 * call Authenticate, which logs an analytics page view and asks the session service to log in or
 * register. On success, CheckPermissions chooses between the main screen and the permissions
 * screen. On failure, including a thrown exception, the user goes to onboarding.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Auth
{
    public class LoginViewModel : ViewModel
    {
        public const string AuthTypeLogin = "login";
        public const string AuthTypeRegistration = "registration";
        /// <summary>
        /// Set before the view appears; any value that "login" does not end with, such as
        /// "registration", takes the registration path.
        /// </summary>
        public string AuthType { get; set; } = AuthTypeLogin;

        private readonly IAnalyticsService _analyticsService;
        private readonly IPermissionService _permissionService;
        private readonly ISessionService _sessionService;

        /// <summary>
        /// Flips on every ViewAppeared call. On the first appearance it goes from false to true and
        /// authentication is queued. The next appearance sets it back to false and starts nothing,
        /// so authentication runs on every other appearance.
        /// </summary>
        private bool _authenticationInProgress = false;

        public LoginViewModel(ISessionService sessionService, IAnalyticsService analyticsService, IPermissionService permissionService)
        {
            _sessionService = sessionService;
            _analyticsService = analyticsService;
            _permissionService = permissionService;
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            if (!_authenticationInProgress)
            {
                _authenticationInProgress = true;
                // The lambda is fire-and-forget: ViewAppeared returns before authentication and
                // navigation finish.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // For example, "login".EndsWith("login") is true, while
                    // "login".EndsWith("registration") is false.
                    if (AuthTypeLogin.EndsWith(AuthType))
                    {
                        await LoginAsync();
                    }
                    else
                    {
                        await RegisterAsync();
                    }
                });
            }
            else
            {
                _authenticationInProgress = false;
            }
        }

        private async Task LoginAsync()
        {
            var loginSuccess = await Authenticate(false);
            if (loginSuccess)
            {
                if (await CheckPermissions())
                {
                    await NavigationManager.NavigateToAsync<MainViewModel>();
                }
                else
                {
                    await NavigationManager.NavigateToAsync<PermissionsViewModel>();
                }
            }
            else
            {
                await NavigationManager.NavigateToAsync<OnboardingViewModel>();
            }
        }

        /// <summary>
        /// Differs from LoginAsync only in passing true to Authenticate.
        /// </summary>
        private async Task RegisterAsync()
        {
            var loginSuccess = await Authenticate(true);
            if (loginSuccess)
            {
                if (await CheckPermissions())
                {
                    await NavigationManager.NavigateToAsync<MainViewModel>();
                }
                else
                {
                    await NavigationManager.NavigateToAsync<PermissionsViewModel>();
                }
            }
            else
            {
                await NavigationManager.NavigateToAsync<OnboardingViewModel>();
            }
        }

        /// <summary>
        /// Returns true only when the service result's Model is true. A false Model or any
        /// exception, which is swallowed here, yields false, and both callers then navigate to
        /// onboarding.
        /// </summary>
        private async Task<bool> Authenticate(bool register)
        {
            bool success = false;
            try
            {
                _analyticsService.TrackEventPageView("Azure B2C", register ? "Registration" : "Login");
                var serviceResult = register
                    ? await _sessionService.RegisterAsync()
                    : await _sessionService.LoginAsync(false);

                if (serviceResult.Model)
                {
                    success = true;
                }
            }
            catch (Exception)
            {
            }
            return success;
        }

        /// <summary>
        /// All three checks must pass, and each runs only if the earlier ones passed, so a missing
        /// notification permission skips the location and BLE queries. Location counts only when
        /// its status is exactly Granted.
        /// </summary>
        private async Task<bool> CheckPermissions()
        {
            var check = await _permissionService.CheckNotificationPermissionsAsync();
            if (check)
            {
                var status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();
                check = (status == PermissionStatus.Granted);
            }

            if (check)
                check = await _permissionService.CheckBlePermissionsAsync();

            return check;
        }
    }
}
