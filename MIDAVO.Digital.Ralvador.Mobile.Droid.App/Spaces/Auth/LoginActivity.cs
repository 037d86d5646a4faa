/*
 * Android activity that hosts the login view model. On creation it copies an auth type extra from
 * the launching intent into the view model. It hands activity results to the MSAL continuation
 * helper and permission results to the permissions plugin, so flows started from this screen can
 * complete.
 */
using Android.Content;
using Android.OS;
using Microsoft.Identity.Client;
using Plugin.Permissions;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Auth
{
    [Android.App.ActivityAttribute(Label = "ralvador", Theme = "@style/SplashTheme")]
    public class LoginActivity : ViewModelActivity<LoginViewModel>
    {
        public const string ExtraAuthType = "auth_type";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Login or Registration?
            var authType = Intent?.Extras?.GetString(ExtraAuthType, "login");
            // The "login" default applies only when extras exist without the key; with no intent
            // or no extras authType is null and the view model keeps its own value.
            if (!string.IsNullOrEmpty(authType))
            {
                ViewModel.AuthType = authType;
            }
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // MSAL's interactive sign-in returns through this callback and cannot finish unless
            // the result is passed on.
            AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(requestCode, resultCode, data);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // The plugin sees the result before the base class, so pending permission requests
            // from the plugin are resolved.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
