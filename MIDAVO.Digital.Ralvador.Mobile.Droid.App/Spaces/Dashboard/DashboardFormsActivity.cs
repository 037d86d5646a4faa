/*
 * Hosts the car dashboard for a DashboardViewModel and keeps its toolbar and options menu in step
 * with that view model. The toolbar first shows the title passed in the intent and switches to the
 * car name on resume once a view model exists. When a view model arrives, a subscription to its
 * SelectedTabIndex changes invalidates the options menu, which makes Android rebuild it through
 * OnCreateOptionsMenu and OnPrepareOptionsMenu. Only the owner on the vehicle-details tab gets the
 * edit item, and selecting it starts the view model's edit flow on the main thread.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Dashboard
{
    /// <summary>
    /// Shows a car's dashboard.
    /// </summary>
    [Android.App.ActivityAttribute
    (
        Label = "ralvador",
        Theme = "@style/AppTheme.NoActionBar",
        WindowSoftInputMode = SoftInput.AdjustResize,
        ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class DashboardFormsActivity : ViewModelFormsActivity<DashboardViewModel>
    {
        /// <summary>
        /// Subscription to tab changes; it is disposed on destroy and when a new view model
        /// arrives, so only one is ever active.
        /// </summary>
        private IDisposable _tabSelectionSubscription;

        #region ViewModelFormsActivity (Title)

        public static Intent CreateIntent(Context context, string title, string payload)
        {
            // Passes this activity's type so the shared base builds the intent for this screen,
            // with title and payload handed on unchanged.
            return CreateIntent(typeof(DashboardFormsActivity), context, title, payload);
        }

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_dashboard_forms);

            var toolbar = FindViewById<Toolbar>(Resource.Id.activity_dashboard_forms_toolbar);
            SetSupportActionBar(toolbar);

            // The title from the intent is shown until OnResume replaces it with the car name.
            string title = Intent?.Extras?.GetString(ExtraKeyTitle, string.Empty);
            // With no extras the title is null and the toolbar starts blank.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = title;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // On a resume before the view model exists, the intent title stays.
            if (ViewModel != null)
            {
                SupportActionBar.Title = ViewModel.CarName;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_tabSelectionSubscription != null)
            {
                _tabSelectionSubscription.Dispose();
                _tabSelectionSubscription = null;
            }
        }

        protected override void OnViewModelCreated(DashboardViewModel viewModel)
        {
            if (viewModel != null)
            {
                // The previous subscription is dropped first, so an older view model can no longer
                // rebuild this menu.
                if (_tabSelectionSubscription != null)
                {
                    _tabSelectionSubscription.Dispose();
                    _tabSelectionSubscription = null;
                }

                // Rebuilds the options menu only when SelectedTabIndex really changes value; -1
                // stands for a sender that is not a DashboardViewModel.
                _tabSelectionSubscription = Observable
                    .FromEventPattern<PropertyChangedEventArgs>(viewModel, nameof(viewModel.PropertyChanged))
                    .Where(propertyChangedEventArgs => nameof(DashboardViewModel.SelectedTabIndex).Equals(propertyChangedEventArgs.EventArgs.PropertyName))
                    .DistinctUntilChanged(x => (x.Sender as DashboardViewModel)?.SelectedTabIndex ?? -1)
                    .ObserveOn(SynchronizationContext.Current)
                    .Subscribe(x =>
                    {
                        if (x.Sender is DashboardViewModel dashboardViewModel)
                        {
                            // Rebuilding lets OnCreateOptionsMenu add or remove the owner menu for
                            // the new tab.
                            InvalidateOptionsMenu();
                        }
                    });
            }
        }

        /// <summary>
        /// The edit menu appears only on tab 1 and only for the car owner; with no view model no
        /// menu is shown.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            bool handeled = false;
            // Returning false with no view model tells Android not to show any menu.
            if (ViewModel != null)
            {
                if ((ViewModel.SelectedTabIndex == DashboardViewModel.TabIndexVehicleDetails) && ViewModel.UserIsOwner)
                {
                    MenuInflater.Inflate(Resource.Menu.activity_dashboard_menu_owner, menu);
                    handeled = true;
                }
                else
                {
                    // Every other tab, or a non-owner, gets only what the base class adds.
                    handeled = base.OnCreateOptionsMenu(menu);
                }
            }

            return handeled;
        }

        /// <summary>
        /// Any failure while setting titles is ignored, so the menu still shows with its default
        /// titles.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            try
            {
                // Maps each menu item id to its localized title; a null ViewModel throws here and
                // is caught below.
                var texts = new System.Collections.Generic.Dictionary<int, string>()
                {
                    { Resource.Id.menu_dashboard_edit, ViewModel.LocEdit }
                };

                foreach ((int menuId, string text) in texts)
                {
                    // On tabs without the owner menu FindItem finds nothing, so the title is
                    // skipped.
                    var item = menu?.FindItem(menuId);
                    item?.SetTitle(text);
                }
            }
            catch (Exception ex)
            {
            }

            // The base result is returned even when setting titles failed.
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            bool handled;

            int id = item.ItemId;
            switch (id)
            {
                case Resource.Id.menu_dashboard_edit:
                {
                    // Edit car
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await ViewModel.EditCarDetails();
                    });

                    handled = true;

                    break;
                }

                default:
                {
                    // Items without a case here, such as the home button, fall through to the base
                    // class.
                    handled = base.OnOptionsItemSelected(item);
                    break;
                }
            }

            return handled;
        }
    }
}
