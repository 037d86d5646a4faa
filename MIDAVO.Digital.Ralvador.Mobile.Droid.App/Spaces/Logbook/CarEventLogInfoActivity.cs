/*
 * Shows the details of one car log event. CreateIntent packs the event as JSON into the intent.
 * OnCreate unpacks it and initializes a LogbookDetailsViewModel before the layout and toolbar read
 * from it. The activity then hosts CarEventLogInfoFragment. When contact with the driver is
 * available, it offers one toolbar action that runs the view model's contact command.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Newtonsoft.Json;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logbook
{
    [Activity(Label = "ralvador", Theme = "@style/AppTheme.NoActionBar", WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CarEventLogInfoActivity : ViewModelFragmentActivity<LogbookDetailsViewModel>
    {
        private const string ExtraKeyEvent = "extra_key_event";
        private const int MenuIdMore = 1;

        /// <summary>
        /// Returns null when context or model is null, so a caller must check the result before
        /// starting it.
        /// </summary>
        public static Intent CreateIntent(Context context, CarEventLogModel model)
        {
            Intent intent = null;

            if ((context != null) && (model != null))
            {
                intent = new Intent(context, typeof(CarEventLogInfoActivity));
                // The model travels as a JSON string under ExtraKeyEvent, and OnCreate reads it
                // back under the same key.
                var json = JsonConvert.SerializeObject(model);
                intent.PutExtra(ExtraKeyEvent, json);
            }

            return intent;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Initialize runs before SetupToolbar because the toolbar title comes from
            // ViewModel.UserName. With no extra, or an empty one, the view model is left
            // uninitialized.
            if (Intent != null)
            {
                var json = Intent.GetStringExtra(ExtraKeyEvent);
                if (!string.IsNullOrEmpty(json))
                {
                    var car = JsonConvert.DeserializeObject<CarEventLogModel>(json);
                    ViewModel.Initialize(car);
                }
            }

            SetContentView(Resource.Layout.fragment_activity);
            var toolbar = FindViewById<Toolbar>(Resource.Id.my_toolbar);
            SetupToolbar(toolbar, ViewModel.UserName, Resource.Drawable.ic_clear_amber_500_36dp);

            if (savedInstanceState == null)
            {
                var ft = SupportFragmentManager.BeginTransaction();
                ft.Add(Resource.Id.frame_container, new CarEventLogInfoFragment());
                ft.Commit();
            }
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            if (ViewModel.IsContactAvailable)
            {
                if (menu != null)
                {
                    // The menu is cleared and rebuilt each time it is prepared, so the single
                    // action is never added twice. When contact is unavailable, the menu is passed
                    // on unchanged.
                    menu.Clear();

                    var item = menu.Add(Menu.None, MenuIdMore, 0, string.Empty);
                    if (item != null)
                    {
                        item.SetIcon(Resource.Drawable.ic_content_copy_white_18dp);
                        item.SetShowAsAction(ShowAsAction.Always);
                    }
                }
            }

            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var handled = false;

            // MenuIdMore runs the contact command with a null parameter. Every other item falls
            // through to the base class.
            if (item.ItemId == MenuIdMore)
            {
                ViewModel.ContactDriverCommand.Execute(null);
                handled = true;
            }
            else
            {
                handled = base.OnOptionsItemSelected(item);
            }

            return handled;
        }
    }
}
