/*
 * Shows the lab feature list. It sets up a toolbar with a fixed title and a clear icon, then
 * places one LabMenuFragment in frame_container on first creation.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Lab;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Lab
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class LabMenuActivity : ViewModelFragmentActivity<LabViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.fragment_activity);
            var toolbar = FindViewById<Toolbar>(Resource.Id.my_toolbar);
            // The toolbar is looked up and set up after SetContentView, because FindViewById needs
            // the inflated layout to find it.
            SetupToolbar(toolbar, "Lab Features", Resource.Drawable.ic_clear_amber_500_36dp);

            if (savedInstanceState == null)
            {
                var ft = SupportFragmentManager.BeginTransaction();
                // As in DigitalKeyActivity, the fragment is added only on first create, not after
                // recreation.
                ft.Add(Resource.Id.frame_container, new LabMenuFragment());
                ft.Commit();
            }
        }
    }
}
