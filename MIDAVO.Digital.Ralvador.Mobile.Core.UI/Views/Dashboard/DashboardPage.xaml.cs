/*
 * Dashboard page that, when it appears, awaits the switcher's appearing work, sets each tab's
 * visibility from the view model and then reveals the tab host; when it disappears, it awaits the
 * switcher's disappearing work.
 */
using System;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Common;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardPage : ViewModelContentPage<DashboardViewModel>
    {
        public DashboardPage()
        {
            InitializeComponent();
        }

        public DashboardPage(DashboardViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Awaited before the tab loop, so the switcher's appearing work has finished before
            // tab visibility is read.
            await _switcher.OnAppearingAsync();

            for (int i = 0; i < _tabHost.Tabs.Count; i++)
            {
                _tabHost.Tabs[i].IsVisible = this.ViewModel.ShouldShowTab(i);
            }

            // The host is revealed only after every tab's visibility has been set.
            _tabHost.IsVisible = true;

            // A negative index means no tab is selected, so it falls back to the first tab (index
            // 0).
            if (ViewModel.SelectedTabIndex < 0)
            {
                ViewModel.SelectedTabIndex = 0;
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            await _switcher.OnDisappearingAsync();
        }
    }
}
