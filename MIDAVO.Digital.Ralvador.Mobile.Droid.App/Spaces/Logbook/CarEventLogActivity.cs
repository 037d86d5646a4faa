/*
 * Hosts CarEventLogFragment under a LogbookViewModel, with a toolbar titled from the view model's
 * Title and a clear icon. The fragment is added only on first creation, so a recreated activity
 * keeps the restored one.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logbook
{
    [Activity(Label = "ralvador", Theme = "@style/AppTheme.NoActionBar", WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CarEventLogActivity : ViewModelFragmentActivity<LogbookViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_carlog);
            var toolbar = FindViewById<Toolbar>(Resource.Id.my_toolbar);
            // ViewModel.Title is read once here, so later changes to it do not update the toolbar
            // text.
            SetupToolbar(toolbar, ViewModel.Title, Resource.Drawable.ic_clear_amber_500_36dp);

            if (savedInstanceState == null)
            {
                var ft = SupportFragmentManager.BeginTransaction();
                ft.Add(Resource.Id.frame_container, new CarEventLogFragment());
                ft.Commit();
            }
        }
    }
}
