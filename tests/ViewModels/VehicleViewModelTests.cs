/*
 * Tests how the vehicle view model opens and closes a car. A car with a box goes through the key
 * box double; a car with a car API product goes through the backend. Box answers become cached
 * door events, a box error without a local key leads to the digital key screen, and an open cover
 * is shown as a dialog.
 */
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Vehicle;
using Ralvador.Tests.Service;
using Xunit;

namespace Ralvador.Tests.ViewModels;

[Collection("Device")]
public class VehicleViewModelTests
{
    /// <summary>
    /// Car 11 with a firmware version set on its first product assignment.
    /// </summary>
    private static CarModel BoxCar()
    {
        var car = TestApp.Car(11);
        car.ProductAssignments[0].FirmwareVersion = "fkFw1 v23";
        return car;
    }

    [Fact]
    public async Task Open_and_close_trigger_the_box_and_queue_its_answers_as_events()
    {
        using var vm = await new VmApp().LoggedIn(BoxCar());
        vm.App.Session.SelectCar(11);
        vm.KeyBox.InReach.Add("00-00-00-11");
        var vehicle = vm.Get<VehicleViewModel>();

        await vehicle.OpenCarCommand.ExecuteAsync(null);
        // The event is queued asynchronously, so the test polls the event cache.
        await VmApp.Until(() => vm.App.EventCache.GetAll().Any(x => x.Type == EventType.DoorsUnlocked));
        vm.KeyBox.Answer = KeyBoxStatus.Closed;
        await vehicle.CloseCarCommand.ExecuteAsync(null);
        await VmApp.Until(() => vm.App.EventCache.GetAll().Any(x => x.Type == EventType.DoorsLocked));

        // Both commands trigger the same box, car 11 is recorded once as last used, and nothing
        // navigates.
        Assert.Equal(new[] { "00-00-00-11", "00-00-00-11" }, vm.KeyBox.Triggered);
        Assert.Equal(11, vm.App.UserSettings.LastUsedCardIds.Single().CarId);
        Assert.Empty(vm.Navigation);
    }

    [Fact]
    public async Task A_box_error_without_a_local_key_opens_the_digital_key_screen_and_an_open_cover_is_shown()
    {
        using var vm = await new VmApp().LoggedIn(BoxCar());
        vm.App.Session.SelectCar(11);
        vm.KeyBox.InReach.Add("00-00-00-11");
        var vehicle = vm.Get<VehicleViewModel>();

        // A box error with no local key leads to the digital key screen.
        vm.KeyBox.Answer = KeyBoxStatus.Error;
        await vehicle.OpenCarCommand.ExecuteAsync(null);
        await VmApp.Until(() => vm.Navigation.Count > 0);
        Assert.Equal("DigitalKeyViewModel", vm.Navigation[0]);

        // A cover-open answer on close shows the drawer-open error dialog.
        vm.KeyBox.Answer = KeyBoxStatus.CoverOpen;
        await vehicle.CloseCarCommand.ExecuteAsync(null);
        await VmApp.Until(() => DialogLog.All.Any(x => x.Message == Strings.ErrorBoxDrawerOpen));
    }

    [Fact]
    public async Task A_car_with_car_api_is_opened_and_closed_through_the_backend()
    {
        var car = TestApp.Car(13);
        // The first product becomes a car API product.
        car.ProductAssignments[0].Type.Id = ProductTypes.CarApi;
        using var vm = await new VmApp().LoggedIn(car);
        // The car as the backend sends it: 014's car table keeps no car API product.
        vm.App.Session.Session.UpdateCars(new() { car });
        vm.App.Session.SelectCar(13);
        vm.App.Backend.Reply("POST cars/trigger", null);
        var vehicle = vm.Get<VehicleViewModel>();

        await vehicle.OpenCarCommand.ExecuteAsync(null);
        await vehicle.CloseCarCommand.ExecuteAsync(null);

        // Each trigger body's command field is read: UNLOCK, then LOCK, and the box is never
        // triggered.
        var sent = vm.App.Backend.Sent("POST cars/trigger").Select(x => Newtonsoft.Json.Linq.JObject.Parse(x.Body)["command"].ToString());
        Assert.Equal(new[] { "UNLOCK", "LOCK" }, sent);
        Assert.Empty(vm.KeyBox.Triggered);
    }
}
