/*
 * Checks the session service's login, logout, car selection and event sending on a TestApp whose
 * fake backend answers scripted routes and records the requests sent to it. LoggedIn scripts the
 * user lookup by object id, two current cars (11 and 12) and no future cars, then logs in. Each
 * test adds replies for the further requests it expects.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using Xunit;

namespace Ralvador.Tests.Service;

[Collection("Device")]
public class SessionServiceTests
{
    private static async Task<TestApp> LoggedIn()
    {
        var app = new TestApp();
        app.Backend.Reply("GET users/oid/" + TestApp.ObjectId, TestApp.User());
        app.Backend.Reply("GET users/7/cars", new[] { TestApp.Car(11), TestApp.Car(12) });
        app.Backend.Reply("GET users/7/cars/future", Array.Empty<CarModel>());
        Assert.True((await app.Session.LoginAsync()).Model);
        return app;
    }

    [Fact]
    public async Task Login_loads_user_and_cars_and_logout_clears_them()
    {
        using var app = await LoggedIn();
        Assert.True(app.Session.UserIsLoggedIn);
        Assert.Equal(new[] { 11, 12 }, app.Session.Session.Cars.Select(x => x.Id).OrderBy(x => x));
        // With no car used before, the first car, 11, becomes the selected car.
        Assert.Equal(11, app.Session.CarInfo.CarModel.Id);
        // No car was used before: the selected car's last event is fetched (the selection fetches it
        // too, in the background).
        Assert.NotEmpty(app.Backend.Sent("GET cars/11/events/last"));
        // Login logs the key box in once. Logout below logs it out once and sends a single key
        // delete.
        Assert.Equal(1, app.KeyBox.Logins);
        // Invited users are loaded here so the assertions after logout show that logout clears
        // them.
        app.Backend.Reply("GET cars/11/users", new[] { new InvitedUser { CarId = 11, UserId = 3, FirstName = "Ann" } });
        await app.Session.LoadInvitedUsersAsync();

        await app.Session.LogoutAsync();
        Assert.False(app.Session.UserIsLoggedIn);
        Assert.Null(app.Session.CarInfo);
        // After logout, the first values the observables give are empty, so FirstAsync completes
        // instead of waiting.
        Assert.Empty(await app.Session.CarsObservable.FirstAsync());
        Assert.Empty((await app.Session.InvitedUsersObservable.FirstAsync()).Users);
        Assert.Null(app.Database.GetUser());
        Assert.Equal(1, app.KeyBox.Logouts);
        Assert.Single(app.Backend.Sent("DELETE obrevan/keys"));
        // A silent login never prompts, so without a stored user it fails.
        Assert.False((await app.Session.LoginAsync(silent: true)).Model);
    }

    [Fact]
    public async Task SelectCar_publishes_the_car_with_its_last_event_and_remembers_it()
    {
        using var app = await LoggedIn();
        app.Backend.Reply("GET cars/12/events/last", new CarEventModel { CarId = 12, Type = EventType.CommandSent });
        // Puts car 12's box id in reach, which the Connected status asserted below relies on.
        app.KeyBox.InReach.Add("00-00-00-12");

        Assert.Equal(12, app.Session.SelectCar(12));
        // The selection is stored in user settings as LastUsedCardId.
        Assert.Equal(12, app.UserSettings.LastUsedCardId);
        // Skips infos published before the fetched last event arrives.
        var info = await app.Session.CarInfoObservable.FirstAsync(x => x?.CarEvent != null).Timeout(TimeSpan.FromSeconds(5));
        Assert.Equal(12, info.CarModel.Id);
        Assert.Equal(CarStatus.Connected, info.CarStatus);
        // An unknown car id selects the first car, with that car's last event.
        app.Backend.Reply("GET cars/11/events/last", new CarEventModel { CarId = 11, Type = EventType.DoorsLocked });
        // Car 99 is not among the user's cars.
        Assert.Equal(11, app.Session.SelectCar(99));
        await app.Session.CarInfoObservable.FirstAsync(x => x?.CarModel.Id == 11 && x.CarEvent != null).Timeout(TimeSpan.FromSeconds(5));
    }

    [Fact]
    public async Task SendEvent_stores_the_box_result_as_car_event_and_queues_it()
    {
        using var app = await LoggedIn();
        // The feedback bytes 0x0A and 0xFF must come back as the hex string "0A-FF", and Unlocked
        // as DoorsUnlocked.
        var boxResult = new BoxResult("00-00-00-11", KeyBoxStatus.Unlocked, new byte[] { 0x0A, 0xFF }) { Rssi = -60 };
        var location = new Location(48.1, 11.5, DateTimeOffset.Now, false, 5, 0);

        // The 1200 passed here becomes the queued payload's TriggerDuration.
        await app.Session.SendEventAsync(boxResult, location, true, false, 1200, "wifi");

        var queued = Assert.Single(app.EventCache.GetAll());
        Assert.Equal(EventType.DoorsUnlocked, queued.Type);
        Assert.Equal("0A-FF", queued.Payload.BoxFeedback);
        Assert.Equal(1200, queued.Payload.TriggerDuration);
        // The location's latitude is written to car 11, the selected car, in the database.
        Assert.Equal(48.1, app.Database.GetCar(11).CurrentLatitude);
        Assert.Equal(EventType.DoorsUnlocked, app.Session.CarInfo.CarEvent.Type);
    }
}
