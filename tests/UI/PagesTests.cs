/*
 * Renders each page from the container with its view model and checks the visual tree: labels show
 * the view model's texts, buttons hold its command instances, and entries, switches and selections
 * reach it. Elements are found with UiApp.All, and list rows are built from their item templates
 * through Row. Pages that load data get a session logged in with car 11 and are polled with
 * VmApp.Until.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Autofac.Core;
using MIDAVO.Digital.Mobile.Core.Models.Information;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Resources;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Firmware;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Location;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Settings;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Users;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Vehicle;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.VehicleDetails;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Information;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Vehicles;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Permissions;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Firmware;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Location;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Settings;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Users;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Vehicle;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.VehicleDetails;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Information;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.UserProfile;
using Ralvador.Tests.Service;
using Ralvador.Tests.ViewModels;
using Sharpnado.Presentation.Forms.CustomViews.Tabs;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Ralvador.Tests.UI;

/// <summary>
/// Tests in one xUnit collection run one after another; they share static state, such as the
/// ServiceLocator provider that each UiApp replaces.
/// </summary>
[Collection("Device")]
public class PagesTests
{
    /// <summary>
    /// Single throws on no match or several. The null check stops a view model text that is still
    /// null from matching labels that have no text.
    /// </summary>
    private static Label Label(Element page, string text) => UiApp.All<Label>(page).Single(l => l.Text == text && text != null);
    /// <summary>
    /// Same lookup for buttons, found by caption so their Command can be compared with the view
    /// model's.
    /// </summary>
    private static Button Button(Element page, string text) => UiApp.All<Button>(page).Single(b => b.Text == text && text != null);
    /// <summary>
    /// Builds a row the way the list would: the template for this item is picked (a selector may
    /// pick per item), instantiated and bound to the item, so its bindings can be read at once.
    /// </summary>
    private static View Row(ItemsView list, object item)
    {
        var row = (View)list.ItemTemplate.SelectDataTemplate(item, list).CreateContent();
        row.BindingContext = item;
        return row;
    }

    /// <summary>
    /// Each page, view and view model the container registers must resolve, and the count check
    /// fails when the number of such registrations changes.
    /// </summary>
    [Fact]
    public void The_container_resolves_every_page_view_and_view_model()
    {
        using var ui = new UiApp();
        // Only typed services that are Xamarin.Forms elements or view models are kept; Distinct
        // removes a type that appears under more than one registration.
        var types = ui.Container.ComponentRegistry.Registrations.SelectMany(r => r.Services).OfType<TypedService>().Select(s => s.ServiceType)
            .Where(t => typeof(Element).IsAssignableFrom(t) || typeof(ViewModelBase).IsAssignableFrom(t)).Distinct().ToList();
        Assert.Equal(45, types.Count);
        foreach (var type in types)
            Assert.NotNull(ui.Container.Resolve(type));
    }

    [Fact]
    public void Permissions_page_shows_the_texts_the_icon_and_runs_continue()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<PermissionsPage, PermissionsViewModel>();
        Label(page, vm.TextCaption);
        Assert.Same(vm.ContinueCommand, Button(page, vm.TextContinue).Command);
        // The last SVG image in tree order is taken as the icon. Its URI must contain one of the
        // assembly's embedded resource names, compared without case.
        var icon = (UriImageSource)UiApp.All<SvgCachedImage>(page).Last().Source;
        Assert.Contains(AssemblyProvider.Value.GetManifestResourceNames(), n => icon.Uri.AbsoluteUri.Contains(n, StringComparison.OrdinalIgnoreCase));
    }

    [Fact]
    public void Edit_profile_page_edits_the_name()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<EditUserProfilePage, EditUserProfileViewModel>();
        Label(page, vm.LocName);
        // Setting the text of the entry with the first-name placeholder must change FirstName, so
        // the binding writes back to the view model.
        UiApp.All<CustomEntry>(page).Single(e => e.Placeholder == vm.LocFirstName).Text = "Grace";
        Assert.Equal("Grace", vm.FirstName);
    }

    [Fact]
    public async Task Main_page_shows_the_tab_its_view_model_selects()
    {
        using var ui = await new UiApp().LoggedIn(TestApp.Car(11));
        var (page, vm) = ui.Page<MainPage, MainViewModel>();
        // Both the page's Appearing and the view model's appearing hook are raised by hand. The
        // vehicles tab content shows up only later, so the test polls for it.
        page.SendAppearing();
        await vm.OnViewAppearingAsync();
        await VmApp.Until(() => UiApp.All<VehiclesView>(page).Any());
        Assert.Same(vm.VehiclesViewModel, UiApp.All<VehiclesView>(page).Single().BindingContext);

        // Changing the index on the view model swaps in the information view with its view model
        // and moves the tab host to index 2.
        vm.SelectedViewModelIndex = MainViewModel.TabIndexInformation;
        Assert.Same(vm.InformationViewModel, UiApp.All<InformationView>(page).Single().BindingContext);
        Assert.Equal(2, UiApp.All<TabHostView>(page).Single().SelectedIndex);
    }

    [Fact]
    public async Task Dashboard_page_shows_the_car_and_the_tabs_it_allows()
    {
        using var ui = await new UiApp().LoggedIn(TestApp.Car(11));
        var (page, vm) = ui.Page<DashboardPage, DashboardViewModel>();
        page.SendAppearing();
        await vm.OnViewAppearingAsync();
        // The wait covers both the title, which shows car 11 once loaded, and the vehicle tab
        // content.
        await VmApp.Until(() => page.Title == "car 11" && UiApp.All<VehicleView>(page).Any());
        // Tabs come in tree order: the first is the vehicle tab and starts selected, and the third
        // is hidden for this car.
        var tabs = UiApp.All<TabItemTop>(page).ToList();
        Assert.Equal(vm.LocVehicleTitle, tabs[0].Label);
        Assert.True(tabs[0].IsSelected);
        Assert.False(tabs[2].IsVisible);
    }

    [Fact]
    public async Task Vehicles_page_lists_the_cars_by_group_and_opens_the_one_selected()
    {
        using var ui = await new UiApp().LoggedIn(TestApp.Car(11));
        var (page, vm) = ui.Page<VehiclesPage, VehiclesViewModel>();
        page.SendAppearing();
        await VmApp.Until(() => vm.Vehicles.Count > 0);
        var list = UiApp.All<VehiclesView>(page).Single();
        Assert.Same(vm.Vehicles, list.ItemsSource);
        var group = vm.Vehicles.Last();
        // The header template is instantiated for the last group, and its only label must show the
        // group's name.
        Assert.Equal(group.Name, UiApp.All<Label>((View)list.GroupHeaderTemplate.SelectDataTemplate(group, list).CreateContent()).Single().Text);
        var row = Row(list, group[0]);
        row.BindingContext = group[0];
        Label(row, "car 11");

        // Selecting a row navigates to the dashboard. The navigation double logs the target as a
        // string, and the list's selection is cleared afterwards.
        list.SelectedItem = group[0];
        await VmApp.Until(() => ui.Doubles.Navigation.Count > 0);
        Assert.StartsWith("DashboardViewModel", ui.Doubles.Navigation[0]);
        Assert.Null(list.SelectedItem);
    }

    [Fact]
    public async Task Information_page_lists_the_entries_switches_error_reports_and_opens_a_link()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<InformationPage, InformationViewModel>();
        var list = UiApp.All<InformationView>(page).Single();
        // The entries are set directly, one for the error report switch and one with a link, so
        // this page needs no login.
        vm.Items.ReplaceRange(new[] { new InformationItem(InformationItemId.ErrorReports, "Reports"), new InformationItem(InformationItemId.Imprint, "Imprint", new Uri("https://example.org/imprint")) });
        Assert.Same(vm.Items, list.ItemsSource);

        var row = Row(list, vm.Items[0]);
        // This row is given the list as parent before its switch is used.
        row.Parent = list;
        Label(row, "Reports");
        // The switch is flipped to the opposite of the current setting and then compared, which
        // shows the change reached EnableErrorReports.
        UiApp.All<Switch>(row).Single().IsToggled = !vm.EnableErrorReports;
        Assert.Equal(vm.EnableErrorReports, UiApp.All<Switch>(row).Single().IsToggled);

        // Selecting the link entry opens its URI through the URL double, which logs the address in
        // Opened.
        list.SelectedItem = vm.Items[1];
        await VmApp.Until(() => ui.Doubles.Opened.Count > 0);
        Assert.Equal("https://example.org/imprint", ui.Doubles.Opened.Single());
    }

    [Fact]
    public async Task User_profile_page_lists_the_user_details()
    {
        using var ui = await new UiApp().LoggedIn();
        var (page, vm) = ui.Page<UserProfilePage, UserProfileViewModel>();
        page.SendAppearing();
        var list = UiApp.All<CollectionView>(page).Single();
        // The items arrive after Appearing, so the test waits for ItemsSource to be set.
        await VmApp.Until(() => list.ItemsSource != null);
        Assert.Same(vm.Items, list.ItemsSource);
        Label(Row(list, vm.Items[0]), vm.Items[0].Text1);
    }

    [Fact]
    public async Task Vehicle_page_shows_the_car_and_binds_the_open_button_once_the_car_is_reachable()
    {
        using var ui = await new UiApp().LoggedIn(TestApp.Car(11));
        var (page, vm) = ui.Page<VehiclePage, VehicleViewModel>();
        page.SendAppearing();
        await VmApp.Until(() => vm.BrandAndModel != null);
        Label(page, vm.BrandAndModel);
        // Marking the box in reach and the car connected must make a button bound to
        // OpenCarCommand appear; the test polls until it does.
        ui.Doubles.KeyBox.InReach.Add("00-00-00-11");
        vm.CarStatus = MIDAVO.Digital.Mobile.Core.Enums.CarStatus.Connected;
        await VmApp.Until(() => UiApp.All<Button>(page).Any(b => b.Command == vm.OpenCarCommand));
    }

    [Fact]
    public void Vehicle_details_page_offers_to_contact_the_owner()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<VehicleDetailsPage, VehicleDetailsViewModel>();
        // Found by its localized caption, the button must carry the view model's own command.
        Assert.Same(vm.ContactOwnerCommand, Button(page, vm.LocContactOwner).Command);
    }

    [Fact]
    public void Users_page_opens_the_logbook()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<UsersPage, UsersViewModel>();
        Assert.Same(vm.ShowLogbookCommand, Button(page, vm.LocLogbookTitle).Command);
    }

    [Fact]
    public void Location_page_shows_the_position_caption_and_starts_navigation()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<LocationPage, LocationViewModel>();
        Label(page, vm.LocLastKnownPosition);
        Assert.Same(vm.StartNavigationCommand, Button(page, vm.LocStartNavigation).Command);
    }

    [Fact]
    public void Firmware_page_shows_the_installed_version_and_installs()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<FirmwareUpdatePage, FirmwareUpdateViewModel>();
        Label(page, vm.LocFwInstalledVersion);
        Assert.Same(vm.InstallFirmwareCommand, Button(page, vm.LocFwButtonInstallFirmware).Command);
    }

    [Fact]
    public void Vehicle_settings_page_switches_the_auto_trigger()
    {
        using var ui = new UiApp();
        var (page, vm) = ui.Page<VehicleSettingsPage, VehicleSettingsViewModel>();
        // The page has one switch, and turning it on must set AutoTriggerEnabled.
        UiApp.All<Switch>(page).Single().IsToggled = true;
        Assert.True(vm.AutoTriggerEnabled);
    }
}
