/*
 * Tests the vehicle list view model: grouping into recently used and all vehicles, which depends
 * on the number of cars, selecting a car, and accepting a saved invitation after login. The
 * invitation test counts car reloads against a baseline taken once appearing has had time to load.
 * It reads the saved invitation through its own AppSettings over the same database.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles;
using Ralvador.Tests.Service;
using Xunit;

namespace Ralvador.Tests.ViewModels;

[Collection("Device")]
public class VehiclesViewModelTests
{
    [Fact]
    public async Task Seven_vehicles_show_the_recently_used_ones_first_then_all()
    {
        // Seven cars, 11 to 17, with 13 and then 16 marked as used.
        using var vm = await new VmApp().LoggedIn(Enumerable.Range(11, 7).Select(TestApp.Car).ToArray());
        vm.App.UserSettings.UpdateLastUsedCardIds(13);
        vm.App.UserSettings.UpdateLastUsedCardIds(16);
        var vehicles = vm.Get<VehiclesViewModel>();

        await vehicles.OnViewAppearingAsync();
        await VmApp.Until(() => vehicles.Vehicles.Count > 0);

        // Recently used comes first, most recent first (16 before 13), then all seven.
        Assert.Equal(new[] { Strings.vehicles_recently_used_vehicles, Strings.vehicles_all_vehicles }, vehicles.Vehicles.Select(x => x.Name));
        Assert.Equal(new[] { 16, 13 }, vehicles.Vehicles[0].Select(x => x.Id));
        Assert.Equal(7, vehicles.Vehicles[1].Count);
        // Without a valid local key every car shows no digital key.
        Assert.All(vehicles.Vehicles[1], x => Assert.False(x.HasDigitalKey));

        // Selecting a car navigates once, to the dashboard view model.
        await vehicles.SelectVehicleAsync(vehicles.Vehicles[1][0]);
        Assert.StartsWith("DashboardViewModel {", Assert.Single(vm.Navigation));
    }

    [Fact]
    public async Task Six_vehicles_show_only_all_vehicles()
    {
        // Six cars, one of them used: only the all-vehicles group is shown.
        using var vm = await new VmApp().LoggedIn(Enumerable.Range(11, 6).Select(TestApp.Car).ToArray());
        vm.App.UserSettings.UpdateLastUsedCardIds(13);
        var vehicles = vm.Get<VehiclesViewModel>();

        await vehicles.OnViewAppearingAsync();
        await VmApp.Until(() => vehicles.Vehicles.Count > 0);

        Assert.Equal(6, Assert.Single(vehicles.Vehicles).Count);
    }

    [Theory]
    [InlineData(null, null)]
    [InlineData("You cannot accept an invitation for one of the cars you're the owner of.", "AcceptInvitationAlreadyOwner")]
    public async Task An_invitation_is_accepted_once_logged_in_and_its_failure_is_shown(string error, string alert)
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        var guid = Guid.NewGuid();
        vm.App.Backend.Reply($"POST Invitation/Accept/{guid:N}", null, error);
        var vehicles = vm.Get<VehiclesViewModel>();
        await vehicles.OnViewAppearingAsync();

        // The pause lets the loading started by appearing finish before car loads are counted as
        // the baseline.
        await Task.Delay(600);
        var carLoads = vm.App.Backend.Sent("GET users/7/cars").Count;

        // Saving the invitation while logged in sets off its acceptance.
        vm.App.Session.SaveInvitation(new InvitationModel(guid, InvitationType.Legacy, null, null, null, null, null, null));
        await VmApp.Until(() => vm.App.Backend.Sent($"POST Invitation/Accept/{guid:N}").Count == 1);
        var settings = new MIDAVO.Digital.Mobile.Core.Service.Settings.AppSettings(vm.App.Database);
        // Either the invitation is cleared at once or a dialog is pending; any pending dialog is
        // then answered with Ok.
        await VmApp.Until(() => settings.Invitation == null || DialogLog.Pending.Count > 0);
        DialogLog.Answer("Ok");
        await VmApp.Until(() => settings.Invitation == null && DialogLog.Loading == null);

        // Handled either way, the saved invitation is cleared. Accepted: the cars are loaded again; refused: the reason is shown.
        Assert.Equal(alert == null ? carLoads + 1 : carLoads, vm.App.Backend.Sent("GET users/7/cars").Count);
        // The expected alert text is read from Strings by the property name given in the theory
        // data.
        Assert.Equal(alert == null ? null : typeof(Strings).GetProperty(alert).GetValue(null), DialogLog.All.SingleOrDefault(x => x.Kind == "Alert")?.Message);
    }
}
