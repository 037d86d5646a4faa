using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using CommonServiceLocator;
using Plugin.FirebasePushNotification;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App
{
    /// <summary>
    /// The launcher screen: starts Xamarin.Forms and the shared App, takes what a notification or
    /// an invitation link hands over, and lets StartupViewModel sign in silently and go on to the
    /// main screen or the onboarding.
    /// </summary>
    [Activity(Label = "ralvador", MainLauncher = true, NoHistory = true, Theme = "@style/SplashTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" },
        DataScheme = "ralvador", DataHost = "open")]
    public class StartupActivity : ViewModelFragmentActivity<StartupViewModel>
    {
        public const string ExtraTracking = "tracking";
        public const string ExtraAction = "RALVADOR_ACTION";
        public const string ActionDigitalKeyUpdate = "DIGITAL_KEY_UPDATE";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Xamarin.Forms.Platform.Android.Forms.Init(this, savedInstanceState);
            ServiceLocator.Current.GetInstance<MIDAVO.Digital.Ralvador.Mobile.Core.UI.App>();

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_startup);

            if (ActionDigitalKeyUpdate == Intent?.GetStringExtra(ExtraAction))
            {
                ViewModel.DigitalKeyNotificationFlag = true;
            }

            // An invitation link (ralvador://open?invitation_information=...) carries its data as
            // query parameters.
            var link = Intent?.Data?.ToString();
            if (link != null && System.Uri.TryCreate(link, System.UriKind.Absolute, out var uri))
            {
                var data = uri.Query.TrimStart('?').Split('&', System.StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => p.Split('=', 2))
                    .ToDictionary(p => System.Uri.UnescapeDataString(p[0]), p => (object)(p.Length > 1 ? System.Uri.UnescapeDataString(p[1]) : string.Empty));
                ViewModel.SaveInvitation(data);
            }

            FirebasePushNotificationManager.ProcessIntent(this, Intent);
        }
    }
}
