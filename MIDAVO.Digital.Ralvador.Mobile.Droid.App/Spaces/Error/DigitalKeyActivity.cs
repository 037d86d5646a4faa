/*
 * Hosts a single DigitalKeyFragment in the simple fragment layout, backed by a
 * DigitalKeyViewModel, with a visible close button that finishes the activity. The fragment is
 * added only on first creation. After a recreation the fragment manager's restored instance is
 * used, so no duplicate is stacked. OnPause asks for no transition animation.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Error
{
    [Activity(WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class DigitalKeyActivity : ViewModelFragmentActivity<DigitalKeyViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_simple_fragment);

            var uxClose = FindViewById<ImageButton>(Resource.Id.uxClose);
            // Everything inside this block runs only when the layout has a uxClose button,
            // including adding the fragment. Without that button the activity shows no fragment.
            if (uxClose != null)
            {
                uxClose.Visibility = ViewStates.Visible;
                uxClose.Click += (object sender, System.EventArgs e) =>
                {
                    Finish();
                };

                if (savedInstanceState == null)
                {
                    var fragment = new DigitalKeyFragment();
                    var fragmentTx = SupportFragmentManager.BeginTransaction();
                    fragmentTx.Add(Resource.Id.frame_container, fragment);
                    fragmentTx.Commit();
                }
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            OverridePendingTransition(0, 0);
        }
    }
}
