/*
 * Runs the main tabbed screen, whose content and state come from MainViewModel. OnCreate replaces
 * the action bar title with a custom toolbar view. A one-way binding on SelectedViewModelIndex
 * then rewrites that view's title and invalidates the options menu, so Android rebuilds the menu
 * for the active tab in OnCreateOptionsMenu and localizes it in OnPrepareOptionsMenu. Menu
 * selections go to view model commands or, for debug items, to DebugAsync on the main thread.
 * Because the activity is single-top, a repeated launch arrives in OnNewIntent, which passes any
 * payload to the view model.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Helpers;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Xamarin.Essentials;
using Exception = System.Exception;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Main
{
    [Activity(Label                      = "ralvador",
              Theme                      = "@style/AppTheme.NoActionBar",
              WindowSoftInputMode        = SoftInput.AdjustResize,
              ScreenOrientation          = ScreenOrientation.Portrait,
              LaunchMode                 = LaunchMode.SingleTop)]
    public class MainFormsActivity : ViewModelFormsActivity<MainViewModel>
    {
        /// <summary>
        /// Title view inside the custom toolbar; found in OnCreate and written by the tab binding.
        /// </summary>
        TextView _tvTitle;

        /// <summary>
        /// Builds the launch intent for this activity by handing its type, the title and the
        /// payload to the base overload.
        /// </summary>
        public static Intent CreateIntent(Context context, string title, string payload) =>
            CreateIntent(typeof(MainFormsActivity), context, title, payload);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activity_main_forms);

            // Initialize toolbar
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            // The default title is cleared so that only the custom view's title shows in the bar.
            SupportActionBar.Title = string.Empty;
            // Both dimensions match the parent so the custom toolbar fills the whole action bar.
            var layoutParams = new AndroidX.AppCompat.App.ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                                                                 ViewGroup.LayoutParams.MatchParent);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            View customToolbar = LayoutInflater.Inflate(Resource.Layout.toolbar_main_forms, null);
            SupportActionBar.SetCustomView(customToolbar, layoutParams);

            // Now that we have the view, we can set stuff
            _tvTitle = SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.tv_onboarding_item_title);

            // Set user id in AppCenter
            if (AppCenter.Configured)
            {
                // The user id lookup runs on a thread pool task so OnCreate does not wait for it.
                // Any exception, including a failed service resolution, is ignored, and a null
                // service, session or user, or an empty id, leaves the AppCenter user id unset.
                Task.Run(() =>
                         {
                             try
                             {
                                 ISessionService sessionService = ServiceLocator.Current.GetInstance<ISessionService>();
                                 string          userId         = sessionService?.Session?.User?.AzureId;
                                 if (!string.IsNullOrEmpty(userId))
                                 {
                                     AppCenter.SetUserId(userId);
                                 }
                             }
                             catch (Exception) { }
                         });
            }
        }

        /// <summary>
        /// With LaunchMode.SingleTop, a new launch while this activity is on top comes here instead
        /// of creating a new instance.
        /// </summary>
        protected override async void OnNewIntent(Intent intent)
        {
            // Replacing Intent makes later reads of the activity's Intent see this newer intent
            // rather than the one it was created with.
            Intent = intent;
            if (intent != null)
            {
                var payload = intent.Extras?.GetString(ExtraKeyPayload);
                // A missing or empty payload leaves the view model as it is; otherwise
                // InitializeAsync runs with it, awaited inside this async void handler.
                if (!string.IsNullOrEmpty(payload))
                {
                    await ViewModel.InitializeAsync(payload);
                }
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Stays false while no view model exists, which tells Android not to show the menu.
            var result = false;
            if (ViewModel != null)
            {
                switch (ViewModel.SelectedViewModelIndex)
                {
                    // Returning true with nothing inflated shows an empty menu for this tab.
                    case MainViewModel.TabIndexVehicles:
                        {
                            // MainViewModel.SelectedViewModelIndex == 0: Vehicle list -> no main menu
                            result = true;
                            break;
                        }

                    case MainViewModel.TabIndexUserProfile:
                        {
                            // MainViewModel.SelectedViewModelIndex == 1: Settings
                            MenuInflater.Inflate(Resource.Menu.menu_settings, menu);
                            result = true;
                            break;
                        }

                    case MainViewModel.TabIndexInformation:
                        {
                            // MainViewModel.SelectedViewModelIndex == 2: Information
                            result = true;
                            break;
                        }

                    default:
                        {
                            // An index that matches no tab gets whatever the base class builds.
                            result = base.OnCreateOptionsMenu(menu);
                            break;
                        }
                }
            }

            return result;
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            try
            {
                // Runs each time the menu is about to show, putting localized titles from the view
                // model on the edit and logout items.
                var locKeysAndValues = new Dictionary<int, string>()
                                       {
                                           {Resource.Id.action_edit_user_data, ViewModel.LocMenuEdit},
                                           {Resource.Id.action_logout, ViewModel.LocMenuLogout}
                                       };
                foreach ((var menuId, var localizedKey) in locKeysAndValues)
                {
                    // FindItem gives null for ids absent from the current menu, such as on tabs
                    // without the settings menu, so those entries are skipped. Any exception in
                    // the loop, for example from a null ViewModel, is ignored.
                    IMenuItem menuItem = menu?.FindItem(menuId);
                    menuItem?.SetTitle(localizedKey);
                }
            }
            catch (Exception) {}


            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            bool result;

            // Edit and logout run view model commands with a null parameter. The debug items queue
            // DebugAsync with a fixed key onto the main thread and report the item as handled at
            // once, before that work finishes.
            switch (item.ItemId)
            {
                case Resource.Id.action_edit_user_data:
                    ViewModel.EditUserProfileCommand.Execute(null);
                    result = true;
                    break;
                case Resource.Id.action_logout:
                    ViewModel.LogoutCommand.Execute(null);
                    result = true;
                    break;
                case Resource.Id.menu_item_debug_digital_key_check:
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await ViewModel.DebugAsync("digital_key_check");
                    });
                    result = true;
                    break;
                case Resource.Id.menu_item_debug_digital_key_notification:
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await ViewModel.DebugAsync("digital_key_notification");
                    });
                    result = true;
                    break;
                case Resource.Id.menu_item_debug_obrevan_login:
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await ViewModel.DebugAsync("obrevan_login");
                    });
                    result = true;
                    break;
                case Resource.Id.menu_item_debug_obrevan_logout:
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await ViewModel.DebugAsync("obrevan_logout");
                    });
                    result = true;
                    break;
                default:
                    // Ids not listed here go to the base class.
                    result = base.OnOptionsItemSelected(item);
                    break;
            }

            return result;
        }

        protected override void OnViewModelCreated(MainViewModel viewModel)
        {
            if (viewModel != null)
            {
                // page title
                RetainList.Add(this.SetBinding(() => ViewModel.SelectedViewModelIndex, BindingMode.OneWay)
                                   .WhenSourceChanges(() =>
                                                      {
                                                          // Example: switching to TabIndexUserProfile sets the
                                                          // title to LocUserProfileTitle; an index matching no
                                                          // case leaves the previous title in place.
                                                          switch (ViewModel.SelectedViewModelIndex)
                                                          {
                                                              case MainViewModel.TabIndexVehicles:
                                                                  _tvTitle.Text = ViewModel.LocVehiclesTitle;
                                                                  break;
                                                              case MainViewModel.TabIndexUserProfile:
                                                                  _tvTitle.Text = ViewModel.LocUserProfileTitle;
                                                                  break;
                                                              case MainViewModel.TabIndexInformation:
                                                                  _tvTitle.Text = ViewModel.LocInformationTitle;
                                                                  break;
                                                          }

                                                          // Invalidating makes Android call
                                                          // OnCreateOptionsMenu and OnPrepareOptionsMenu
                                                          // again, so the settings menu appears only on the
                                                          // user profile tab.
                                                          InvalidateOptionsMenu();
                                                      }));
            }
        }
    }
}
