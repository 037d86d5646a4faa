/*
 * Checks CarService.GetCars against the fake backend. Current and future cars are merged and
 * filtered, and the same list is read back from the local store when the network fails. An account
 * without cars gets a placeholder car.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using Xunit;

namespace Ralvador.Tests.Service;

public class CarServiceTests
{
    [Fact]
    public async Task GetCars_keeps_the_backends_box_cars_and_serves_them_from_cache_when_offline()
    {
        using var app = new TestApp();
        // Car 13 only has a CarApi product and no box, so it must be dropped.
        var carApiOnly = new CarModel { Id = 13, ProductAssignments = new() { new Product { Type = new ProductType { Id = ProductTypes.CarApi } } } };
        var ended = TestApp.Car(14);
        // Car 14's assignment ended yesterday, so it must also be dropped despite having a box.
        ended.AssignmentEnd = DateTimeOffset.UtcNow.AddDays(-1);
        app.Backend.Reply("GET users/7/cars", new[] { TestApp.Car(11), carApiOnly, ended });
        app.Backend.Reply("GET users/7/cars/future", new[] { TestApp.Car(12) });

        var remote = await app.CarService.GetCars(TestApp.ObjectId, 7);
        Assert.Equal(DataSources.Server, remote.Source);
        // From 11, 13 and 14 plus future car 12, only 11 and 12 are left.
        Assert.Equal(new[] { 11, 12 }, remote.Model.Select(x => x.Id).OrderBy(x => x));

        // Offline makes every request throw, so the second call can only succeed from stored data.
        app.Backend.Offline = true;
        var cached = await app.CarService.GetCars(TestApp.ObjectId, 7);
        Assert.Equal(DataSources.LocalStorage, cached.Source);
        Assert.Equal(new[] { 11, 12 }, cached.Model.Select(x => x.Id).OrderBy(x => x));
    }

    [Fact]
    public async Task GetCars_without_any_car_gives_the_placeholder_car()
    {
        using var app = new TestApp();
        app.Backend.Reply("GET users/7/cars", new CarModel[0]);

        var result = await app.CarService.GetCars(TestApp.ObjectId, 7);

        // An empty backend list yields a Dummy source holding exactly one placeholder car with the
        // localized name.
        Assert.Equal(DataSources.Dummy, result.Source);
        var car = Assert.Single(result.Model);
        Assert.True(car.IsDummyCar);
        Assert.Equal(Strings.dummy_car_name, car.Name);
    }
}
