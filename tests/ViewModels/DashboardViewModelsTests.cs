/*
 * Tests the dashboard view models against a VmApp logged in with car 11 and a scripted backend:
 * key status classification, inviting and editing users, firmware checks and logbook paging. Each
 * test registers backend replies by method and path before acting. It then checks the requests
 * sent, the shared launch and dialog logs, and the view model's state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Firmware;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Users;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook;
using Ralvador.Tests.Service;
using Xamarin.Essentials;
using Xunit;
using Status = MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error.DigitalKeyViewModel.DigitalKeyListItem.KeyStatus;

namespace Ralvador.Tests.ViewModels;

/// <summary>
/// Runs one test at a time with the other Device tests, because LaunchLog and DialogLog are static.
/// </summary>
[Collection("Device")]
public class DashboardViewModelsTests
{
    [Fact]
    public void Key_status_list_tells_unknown_valid_short_and_expired_keys_apart()
    {
        // One fixed now serves both the keys and the list, so expiries are exact hour counts from
        // it.
        var now = DateTimeOffset.Now;
        var cars = Enumerable.Range(11, 4).Select(TestApp.Car).ToList();
        // Builds a local key for a car's box id, expiring the given number of hours after now.
        LocalKeyInfo Key(int car, double hours) => new(now, "g", $"00-00-00-{car}", null, null, now.AddHours(hours));

        // With no local keys at all, every car is Undefined.
        Assert.All(DigitalKeyViewModel.CreateKeyStatusList(now, cars), x => Assert.Equal(Status.Undefined, x.Status));

        // Car 11 has 72 hours left: Ok, shown as 3 days. Car 12 has 47 hours, one day and 23
        // hours: Warning, with the hours part reading 23 hours. Car 13 expired an hour ago and car
        // 14 has no key; both are Error.
        var list = DigitalKeyViewModel.CreateKeyStatusList(now, cars, new[] { Key(11, 72), Key(12, 47), Key(13, -1) });
        Assert.Equal(new[] { Status.Ok, Status.Warning, Status.Error, Status.Error }, list.Select(x => x.Status));
        Assert.Equal("3 days", list[0].ValidForDays);
        Assert.Equal("23 hours", list[1].ValidForHours);
    }

    [Fact]
    public async Task Users_invite_shares_the_link_change_permission_and_delete_reach_the_backend()
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        vm.App.Session.SelectCar(11);
        vm.App.Backend.Reply("POST invitation/ralvador", "https://invite.example/abc");
        vm.App.Backend.Reply("PUT users/permissions/change", null);
        vm.App.Backend.Reply("DELETE users/permissions/remove", null);
        var users = vm.Get<UsersViewModel>();

        // The link is shared through the launcher, which the launch log records as a single share
        // entry.
        await users.InviteUserCommand.ExecuteAsync(null);
        Assert.StartsWith("share: ", Assert.Single(LaunchLog.All));
        Assert.Contains("https://invite.example/abc", LaunchLog.All[0]);

        // Making a user inactive marks it pending deactivation and sends one change request.
        var user = new InvitedUser { UserId = 8, CarId = 11, Active = false };
        await users.UpdateInvitedUser(user);
        Assert.Equal(PendingChange.DeactivationPending, user.PendingChange);
        Assert.Single(vm.App.Backend.Sent("PUT users/permissions/change"));

        // The delete request body carries the user id 8, and no loading dialog is left open
        // afterwards.
        await users.DeleteUserCommand.ExecuteAsync(user);
        Assert.Contains("8", Assert.Single(vm.App.Backend.Sent("DELETE users/permissions/remove")).Body);
        Assert.Null(DialogLog.Loading);
    }

    [Fact]
    public async Task Users_invite_without_a_link_shares_nothing()
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        vm.App.Session.SelectCar(11);
        // The invite endpoint fails, so there is no link: nothing is shared and the loading dialog
        // is closed.
        vm.App.Backend.Reply("POST invitation/ralvador", null, "failed");

        await vm.Get<UsersViewModel>().InviteUserCommand.ExecuteAsync(null);

        Assert.Empty(LaunchLog.All);
        Assert.Null(DialogLog.Loading);
    }

    /// <summary>
    /// Installed 20 is offered 23 and installed 31 is offered 35; installed 35 is offered nothing
    /// and reported up to date.
    /// </summary>
    [Theory]
    [InlineData("20", 23)]
    [InlineData("31", 35)]
    [InlineData("35", null)]
    public async Task Firmware_check_offers_the_latest_version_of_the_installed_line(string installed, int? offered)
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        vm.App.Session.SelectCar(11);
        // The box must be in reach and report the installed version for the check to run.
        vm.KeyBox.InReach.Add("00-00-00-11");
        vm.KeyBox.Firmware = installed;
        var firmware = vm.Get<FirmwareUpdateViewModel>();

        await firmware.OnViewAppearingAsync();

        Assert.Equal(offered, firmware.SelectedFirmware?.VersionCode);
        Assert.Equal(offered == null ? FirmwareUpdateViewModel.FirmwareUpdateStatus.CheckingFwUpdateResultUpToDate
            : FirmwareUpdateViewModel.FirmwareUpdateStatus.CheckingFwUpdateResultUpdateAvailable, firmware.Status);
        // Each check sends exactly one request to the car's box product endpoint.
        Assert.Single(vm.App.Backend.AllSent(), x => x.Key.StartsWith("PUT cars/11/products/box"));
    }

    [Fact]
    public async Task Firmware_check_of_a_box_out_of_reach_says_so()
    {
        // No box is put in reach, so the check ends in ErrorBoxNotInReach and selects no firmware.
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        vm.App.Session.SelectCar(11);
        var firmware = vm.Get<FirmwareUpdateViewModel>();

        await firmware.OnViewAppearingAsync();

        Assert.Equal(FirmwareUpdateViewModel.FirmwareUpdateStatus.ErrorBoxNotInReach, firmware.Status);
        Assert.Null(firmware.SelectedFirmware);
    }

    [Fact]
    public async Task Logbook_loads_page_after_page_until_a_page_comes_back_short()
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        vm.App.Session.SelectCar(11);
        // Page builds n empty entries: the first reply is a full page of 20, the second a short
        // page of 5.
        CarEventLogModel[] Page(int n) => Enumerable.Range(0, n).Select(_ => new CarEventLogModel()).ToArray();
        vm.App.Backend.Reply("GET users/7/cars/11/logbook/0/20", Page(20));
        vm.App.Backend.Reply("GET users/7/cars/11/logbook/20/20", Page(5));
        var logbook = vm.Get<LogbookViewModel>();

        // The first request starts at 0; the second starts at 20, the number already loaded.
        logbook.LoadMore();
        await VmApp.Until(() => logbook.Items.Count == 20);
        await Task.Delay(100);
        logbook.LoadMore();
        await VmApp.Until(() => logbook.Items.Count == 25);
        await Task.Delay(100);
        // A third call still sends a logbook request, three in all, and the list stays at 25.
        logbook.LoadMore();
        await VmApp.Until(() => vm.App.Backend.AllSent().Count(x => x.Key.Contains("/logbook/")) == 3);
        Assert.Equal(25, logbook.Items.Count);
    }
}
