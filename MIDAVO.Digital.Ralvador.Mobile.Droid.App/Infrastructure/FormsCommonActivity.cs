/*
 * Declares a portrait-only activity without an action bar whose window resizes for the soft
 * keyboard and which handles screen size and orientation changes itself instead of being
 * recreated; it hands the activity_forms_common layout to FormsHostActivityBase.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Infrastructure
{
    [Activity(Label = "",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
        ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    public class FormsCommonActivity : FormsHostActivityBase
    {
        /// <summary>
        /// Hides the base CreateIntent so callers get an intent aimed at this activity without
        /// passing its type.
        /// </summary>
        public new static Intent CreateIntent(Context context, System.Type navigatable, string payload, string actionBarTitle, bool actionBarHidden)
        {
            return FormsHostActivityBase.CreateIntent(context, navigatable, payload, actionBarTitle, actionBarHidden, typeof(FormsCommonActivity));
        }

        public FormsCommonActivity() : base(Resource.Layout.activity_forms_common)
        {
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }
    }
}
