using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars.Dto;
using Ralvador.Tests.Service;
using Xunit;

namespace Ralvador.Tests.Backend;

public class CarServiceBackendTests
{
    /// <summary>
    /// Seed user 1001, owner of cars 501 and 503 according to LiveBackend.
    /// </summary>
    private const string Oid = TestApp.ObjectId;

    [Fact]
    public async Task Cars_are_listed_with_future_ones_and_an_edited_car_reads_back()
    {
        await using var live = await LiveBackend.Start();
        var cars = live.App.CarService;
        var list = await cars.GetCars(Oid, 1003);
        Assert.Equal(DataSources.Server, list.Source);
        // The ids are sorted before comparing, so the order the backend lists them in does not
        // matter.
        Assert.Equal(new[] { 501, 502 }, list.Model.Select(x => x.Id).OrderBy(x => x));

        // These image bytes are fetched back from car.ImageUrl at the end of the test.
        Assert.True((await cars.UpdateCar(Oid, 501, "Holiday car", "M-RA 777", new byte[] { 0x89, 1 })).Model);
        Assert.True((await cars.UpdateCustomLocation(Oid, 501, "Garage 4")).Model);
        // This firmware version is checked below on the car's product assignment of type Box.
        Assert.True((await cars.SendFirmwareVersion(501, "1000010")).Model);
        var location = new LocationDto { Timestamp = DateTimeOffset.Now, Latitude = 48.5, Longitude = 11.9 };
        Assert.True((await cars.SendLocations(501, new List<LocationDto> { location })).Model);

        // The car is read back with the same Oid used for the updates, as user 1001.
        var car = (await cars.GetCar(Oid, 1001, 501)).Model;
        Assert.Equal(("Holiday car", "M-RA 777", "Garage 4", 48.5), (car.Name, car.LicensePlate, car.CustomLocation, car.CurrentLatitude));
        Assert.Equal("1000010", car.ProductAssignments.Single(x => x.Type.Id == ProductTypes.Box).FirmwareVersion);
        // A new HttpClient fetches the image URL straight from the backend, so the upload must
        // have been stored byte for byte.
        Assert.Equal(new byte[] { 0x89, 1 }, await new HttpClient().GetByteArrayAsync(car.ImageUrl));
    }

    [Fact]
    public async Task Car_commands_and_tracked_events_show_in_last_event_and_logbook()
    {
        await using var live = await LiveBackend.Start();
        var cars = live.App.CarService;
        // Car 503 is locked and then unlocked, so its last event must be the unlock.
        Assert.True((await cars.CarLock(503)).Model);
        Assert.True((await cars.CarUnlock(503)).Model);
        Assert.Equal(EventType.DoorsUnlocked, (await cars.GetLastEvent(503)).Model.Type);

        var sent = new CarEventModel { CarId = 501, UserId = 1003, Type = EventType.DoorsLocked, Created = DateTime.Now, Latitude = 48.3, Longitude = 11.7, Payload = new EventPayload() };
        Assert.True((await cars.SendEvent(sent)).Model);
        // The event just sent comes first, with its latitude 48.3 and its sender's user record
        // attached.
        var log = (await cars.GetEvents(1001, 501, 0, 2)).Model;
        Assert.Equal(2, log.Count);
        Assert.Equal((EventType.DoorsLocked, "Jonas", 48.3), (log[0].EventType, log[0].User.FirstName, log[0].Latitude));
        Assert.Equal(EventType.DoorsUnlocked, (await cars.GetEvents(1001, 501, 1, 2)).Model[0].EventType);
    }

    [Fact]
    public async Task Telemetry_by_car_and_by_dongle_and_distance_come_from_the_backend()
    {
        await using var live = await LiveBackend.Start();
        var cars = live.App.CarService;
        Assert.Equal(12877.0, (await cars.GetTelemetryData(503)).Model.Odometer);
        // The same call is overloaded to look telemetry up by a dongle id string instead of a car
        // id.
        Assert.Equal(48.1593, (await cars.GetTelemetryData("DG-20417")).Model.CurrentLatitude);
        var distance = (await cars.GetCarDistance(48.1, 11.5, 48.2, 11.6)).Model;
        // The reply must carry the first latitude as DeviceLatitude and the last longitude as
        // CarLongitude, which pins down the order of the four arguments.
        Assert.Equal((48.1, 11.6), (distance.DeviceLatitude, distance.CarLongitude));
    }

    [Fact]
    public async Task An_unknown_car_gets_the_backends_error_reply()
    {
        await using var live = await LiveBackend.Start();
        var cars = live.App.CarService;
        // Nothing throws for a missing car: the result holds a null Model, the backend's text in
        // Message, or false where Model is a bool.
        Assert.Null((await cars.GetCar(Oid, 1001, 999)).Model);
        Assert.Equal("Car 999 not found.", (await cars.GetLastEvent(999)).Message);
        Assert.Equal("Car 999 not found.", (await cars.UpdateCar(Oid, 999, "x", "y", null)).Message);
        Assert.False((await cars.CarUnlock(999)).Model);
        Assert.Null((await cars.GetTelemetryData(999)).Model);
    }
}
