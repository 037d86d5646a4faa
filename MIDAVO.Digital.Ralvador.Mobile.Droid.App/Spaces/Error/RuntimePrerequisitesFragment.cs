/*
 * Fragment that lists the app's runtime prerequisites and offers one settings button that leads to
 * the fix for an unmet one. OnCreateView sets the localized texts, wires the clicks and prepares
 * the RecyclerView without an adapter. The list appears only when the view model sends MsgUpdate
 * to OnMessage. That handler either finishes the host activity once all prerequisites pass, or
 * builds a fresh adapter from PreReqModels. The settings handler tests the prerequisites in a
 * fixed order and acts only on the first one that fails, so repeated taps move through them one at
 * a time.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Plugin.Permissions;
using System;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions;
using MIDAVO.Digital.Mobile.Core.Service.Runtime;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Error
{
    public class RuntimePrerequisitesFragment : ViewModelFragment<RuntimePrerequisitesViewModel>
    {
        private Button _btnSettings;
        private RuntimePreReqListAdapter _listAdapter;
        private RecyclerView _recyclerView;
        private TextView _tvInfo;
        private TextView _tvSupport;
        private TextView _tvTitle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_runtime_prerequisites, container, false);
            if (view != null)
            {
                _tvTitle = view.FindViewById<TextView>(Resource.Id.fragment_runtime_prerequisites_title);
                if (_tvTitle != null)
                {
                    _tvTitle.Text = ViewModel.LocalizationTitle;
                }

                _tvInfo = view.FindViewById<TextView>(Resource.Id.fragment_runtime_prerequisites_info);
                if (_tvInfo != null)
                {
                    _tvInfo.Text = ViewModel.LocalizationInfo;
                }

                _tvSupport = view.FindViewById<TextView>(Resource.Id.fragment_runtime_prerequisites_support);
                if (_tvSupport != null)
                {
                    _tvSupport.Text = ViewModel.LocalizationSupport;
                    // The plain text set just before is replaced by the same string with the word
                    // "Support" highlighted.
                    _tvSupport.SetTextWithHighlight(ViewModel.LocalizationSupport, "Support");
                    _tvSupport.Click += OnSupportButtonClicked;
                }

                _btnSettings = view.FindViewById<Button>(Resource.Id.fragment_runtime_prerequisites_button);
                if (_btnSettings != null)
                {
                    _btnSettings.Text = ViewModel.LocalizationChangeSettings;
                    _btnSettings.Click += OnSettingsButtonClicked;
                }

                _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.fragment_runtime_prerequisites_recycler);
                // No adapter is set here; OnMessage attaches one when the view model reports an
                // update.
                if (_recyclerView != null)
                {
                    var layoutManager = new LinearLayoutManager(Activity);
                    var dividerDecorator = new ListDividerItemDecoration(Activity, true, true);
                    _recyclerView.SetLayoutManager(layoutManager);
                    _recyclerView.AddItemDecoration(dividerDecorator);
                }
            }

            return view;
        }

        protected override void OnMessage(string msg)
        {
            // Messages other than MsgUpdate are ignored.
            if (RuntimePrerequisitesViewModel.MsgUpdate.Equals(msg))
            {
                // The pattern match also covers a null view model or state, which fall through to
                // rebuilding the list.
                if (ViewModel?.RuntimeState is RuntimeState state && state.CheckPrerequisites())
                {
                    // Success: Leave!
                    Activity?.Finish();
                }
                else
                {
                    // Each update builds a new adapter over the current models instead of changing
                    // the old one, so the list always reflects the latest check.
                    _listAdapter = new RuntimePreReqListAdapter(Context, ViewModel?.PreReqModels, Resource.Layout.row_runtime_prerequisites);
                    _recyclerView.SetAdapter(_listAdapter);
                }
            }
        }

        /// <summary>
        /// Null-conditional calls make a tap a no-op when the view model or command is missing.
        /// </summary>
        private void OnSupportButtonClicked(object sender, EventArgs args)
        {
            ViewModel?.ContactSupportCommand?.Execute(null);
        }

        /// <summary>
        /// async void fits the Click event signature and lets the permission request be awaited.
        /// </summary>
        private async void OnSettingsButtonClicked(object sender, EventArgs args)
        {
            var rtState = ViewModel?.RuntimeState;
            if (rtState != null)
            {
                // Only the first unmet prerequisite in this order is handled per tap: Bluetooth,
                // then notifications, then background location, then location services.
                if (!rtState.CheckPrerequisite(RuntimePrerequisite.BluetoothEnabled))
                {
                    // Open the bluetooth settings
                    Intent intent = new Intent(Android.Provider.Settings.ActionBluetoothSettings);
                    // Opens the system Bluetooth settings screen.
                    StartActivity(intent);
                }
                else if (!rtState.CheckPrerequisite(RuntimePrerequisite.Notifications))
                {
                    // Open own settings
                    Xamarin.Essentials.AppInfo.ShowSettingsUI();
                }
                else if (!rtState.CheckPrerequisite(RuntimePrerequisite.LegacyBackgroundLocation))
                {
                    // Request permission
                    await CrossPermissions.Current.RequestPermissionAsync<LocationAlwaysPermission>();
                }
                else if (!rtState.CheckPrerequisite(RuntimePrerequisite.LocationEnabled))
                {
                    // Open the location settings
                    Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                    // Opens the system location settings screen.
                    StartActivity(intent);
                }
            }
        }
    }
}
