/*
 * Turns the core's view-model navigation requests into Android activity launches. NavigateToAsync
 * takes the foreground activity from Xamarin.Essentials and builds an Intent for the requested
 * view-model type, some of them through the target activity's CreateIntent helper with title and
 * payload. It starts that intent, then for three hops finishes the caller, which takes it off the
 * back stack: Main to Onboarding, Onboarding to Login, and Login to Permissions. PopAsync finishes
 * the current activity. Both methods work synchronously and return an already completed task.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Newtonsoft.Json;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Dashboard;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Error;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logbook;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Main;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Onboarding;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Profile;
using MIDAVO.Digital.Mobile.Core.Models;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Infrastructure
{
    public class NavigationManager : INavigationManager
    {
        /// <summary>
        /// The type argument alone chooses the screen, and title and payload reach only the targets
        /// that take them. An unmapped type starts nothing.
        /// </summary>
        public Task NavigateToAsync<T>(string title = null, string payload = null) where T : ViewModelBase
        {
            // This is null when no activity is in the foreground, and then the call does nothing.
            var currentActivity = Xamarin.Essentials.Platform.CurrentActivity;

            if (currentActivity != null)
            {
                // This is set only when the new screen should replace the caller rather than stack
                // on top of it.
                Android.App.Activity activityToClose = null;

                var viewModelType = typeof(T);

                Intent intent = null;

                if (typeof(MainViewModel) == viewModelType)
                {
                    intent = MainFormsActivity.CreateIntent(currentActivity, title, payload);
                    // SetFlags overwrites the whole flag set rather than adding to it, so
                    // NoAnimation becomes the intent's only flag.
                    intent.SetFlags(ActivityFlags.NoAnimation);
                }
                else if (typeof(OnboardingViewModel) == viewModelType)
                {
                    intent = new Intent(currentActivity, typeof(OnboardingActivity));
                    intent.SetFlags(ActivityFlags.NoAnimation);

                    // GetType equality matches only that exact class, so subclasses of
                    // MainFormsActivity stay open.
                    if (currentActivity.GetType() == typeof(MainFormsActivity))
                    {
                        activityToClose = currentActivity;
                    }
                }
                else if (typeof(LoginViewModel) == viewModelType)
                {
                    intent = new Intent(currentActivity, typeof(LoginActivity));
                    // An empty payload leaves out the "auth_type" extra entirely.
                    if (!string.IsNullOrEmpty(payload))
                    {
                        intent.PutExtra("auth_type", payload);
                    }
                    intent.SetFlags(ActivityFlags.NoAnimation);

                    if (currentActivity.GetType() == typeof(OnboardingActivity))
                    {
                        activityToClose = currentActivity;
                    }
                }
                else if (typeof(PermissionsViewModel) == viewModelType)
                {
                    // The permissions screen is hosted by the generic FormsCommonActivity, which
                    // is told the view-model type to show.
                    intent = FormsCommonActivity.CreateIntent(currentActivity, typeof(PermissionsViewModel), payload, title, false);
                    intent.SetFlags(ActivityFlags.NoAnimation);

                    if (currentActivity.GetType() == typeof(LoginActivity))
                    {
                        activityToClose = currentActivity;
                    }
                }
                else if (typeof(DashboardViewModel) == viewModelType)
                {
                    intent = DashboardFormsActivity.CreateIntent(currentActivity, title, payload);
                }
                else if (typeof(EditUserProfileViewModel) == viewModelType)
                {
                    intent = FormsCommonActivity.CreateIntent(currentActivity, typeof(EditUserProfileViewModel), payload, title, false);
                }
                else if (typeof(EditCarViewModel) == viewModelType)
                {
                    // The payload must be CarModel JSON. A null payload leaves the intent null, so
                    // nothing starts, and malformed JSON makes JsonConvert throw out of this
                    // method.
                    if (payload != null)
                    {
                        var modelItem = JsonConvert.DeserializeObject<CarModel>(payload);
                        intent = EditCarActivity.CreateIntent(currentActivity, modelItem);
                    }
                }
                else if (typeof(ChangePasswordViewModel) == viewModelType)
                {
                    intent = new Intent(currentActivity, typeof(ChangePasswordActivity));
                }
                else if (typeof(LogbookViewModel) == viewModelType)
                {
                    intent = new Intent(currentActivity, typeof(CarEventLogActivity));
                }
                else if (typeof(RuntimePrerequisitesViewModel) == viewModelType)
                {
                    intent = new Intent(currentActivity, typeof(RuntimePrerequisitesActivity));
                    intent.SetFlags(ActivityFlags.NoAnimation);
                }
                else if (typeof(DigitalKeyViewModel) == viewModelType)
                {
                    intent = new Intent(currentActivity, typeof(DigitalKeyActivity));
                    intent.SetFlags(ActivityFlags.NoAnimation);
                }

                // The intent stays null for unmapped types or a missing car payload.
                if (intent != null)
                {
                    currentActivity.StartActivity(intent);
                }

                // The caller is finished only after StartActivity, so the launch is made from an
                // activity that is still alive.
                if (activityToClose != null)
                {
                    activityToClose.Finish();
                }
            }

            return Task.CompletedTask;
        }

        public Task PopAsync()
        {
            var currentActivity = Xamarin.Essentials.Platform.CurrentActivity;
            // Finishing returns to whatever activity lies below in the back stack; if there is no
            // current activity, the call does nothing.
            currentActivity?.Finish();

            return Task.CompletedTask;
        }
    }
}
