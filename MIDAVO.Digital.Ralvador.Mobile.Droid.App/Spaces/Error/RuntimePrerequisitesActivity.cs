using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Views;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Error
{
    /// <summary>
    /// Check for prerequisites, show a list with possible errors and possible fix buttons.
    /// - Leave page when all prerequisites are met
    /// NOTE: We do not want to lose our ViewModel, therefore we have a dedicated fragment and use the built-in FragmentManager.
    /// </summary>
    [Android.App.ActivityAttribute(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class RuntimePrerequisitesActivity : ViewModelFragmentActivity<RuntimePrerequisitesViewModel>
    {
        /// <summary>
        /// Hosts the prerequisites fragment and stays open until the fragment finishes it once
        /// every prerequisite is met.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_fragment);

            // Only on first creation; after a configuration change the fragment manager restores
            // the existing fragment, so adding again would stack a duplicate.
            if (savedInstanceState == null)
            {
                var fragment = new RuntimePrerequisitesFragment();

                var transaction = SupportFragmentManager?.BeginTransaction();
                transaction.Add(Resource.Id.activity_fragment_container, fragment);
                transaction.Commit();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Zero animations suppress the transition when the screen is paused or left.
            OverridePendingTransition(0, 0);
        }

        /// <summary>
        /// Back is swallowed so the user cannot skip the prerequisites; base is deliberately not
        /// called.
        /// </summary>
        public override void OnBackPressed()
        {
            // Do not navigate away
        }
    }
}
