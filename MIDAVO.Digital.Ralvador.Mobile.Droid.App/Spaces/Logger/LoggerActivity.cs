/*
 * Hosts the logger screen in portrait. It sets the activity layout and configures the toolbar
 * through the base class's SetupToolbar. On a first launch it adds a LoggerFragment to the
 * container view, and after recreation it leaves the fragment manager to restore that fragment.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logger;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logger
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoggerActivity : ViewModelFragmentActivity<LoggerViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Set our view from the "logger" layout resource
            SetContentView(Resource.Layout.activity_logger);

            // Initialize toolbar
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // The title is fixed text and the navigation icon is a clear drawable resource, both
            // handed to the base helper.
            SetupToolbar(toolbar, "Lab Features", Resource.Drawable.ic_clear_amber_500_36dp);

            // Add fragment to container, only on first create; after recreation it is restored
            if (savedInstanceState == null)
            {
                AndroidX.Fragment.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
                transaction.Add(Resource.Id.container, new LoggerFragment());
                transaction.Commit();
            }
        }
    }
}
