/*
 * Checks that car events queued in the event cache reach the backend's TrackEvent endpoint.
 * DataSyncService sends in the background until the cache is empty, and CarEventDispatcher decides
 * whether to keep or drop a cached event by the status code of the reply.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Sync;
using Xunit;

namespace Ralvador.Tests.Service;

public class DataSyncServiceTests
{
    /// <summary>
    /// Events differ only in car and age; the ages give the two queued events distinct creation
    /// times.
    /// </summary>
    private static CarEventModel Event(int carId, int secondsAgo) => new()
    {
        CarId = carId, UserId = 7, Type = EventType.DoorsLocked, Created = DateTime.Now.AddSeconds(-secondsAgo), Payload = new EventPayload()
    };

    [Fact]
    public async Task DataSyncService_sends_queued_events_until_the_cache_is_empty()
    {
        using var app = new TestApp();
        app.Backend.Reply("POST TrackEvent", null);
        var sync = new DataSyncService(app.EventCache, new LocationCache(app), app.CarService, app.Analytics);
        sync.Enqueue(Event(11, 20));
        sync.Enqueue(Event(12, 10));

        sync.Start();
        var watch = Stopwatch.StartNew();
        // Sending happens in the background, so the test polls the cache every 100 ms and gives up
        // after 10 seconds, then checks the result either way.
        while (app.EventCache.GetAll().Count > 0 && watch.Elapsed < TimeSpan.FromSeconds(10))
        {
            await Task.Delay(100);
        }
        sync.Stop();

        Assert.Empty(app.EventCache.GetAll());
        Assert.Equal(2, app.Backend.Sent("POST TrackEvent").Count);
    }

    [Fact]
    public void CarEventDispatcher_keeps_a_refused_event_and_drops_a_duplicate()
    {
        using var app = new TestApp();
        var dispatcher = new CarEventDispatcher(app.EventCache, app.CarService, app.Analytics);
        app.EventCache.CreateOrUpdate(Event(11, 5));

        // A 500 reply makes DispatchAll report failure and keeps the event in the cache for a
        // later attempt.
        app.Backend.Reply("POST TrackEvent", null, "server error", HttpStatusCode.InternalServerError);
        Assert.False(dispatcher.DispatchAll());
        Assert.Single(app.EventCache.GetAll());

        // A 409 reply saying the event exists counts as delivered: DispatchAll succeeds and the
        // cached event is removed.
        app.Backend.Reply("POST TrackEvent", null, "Event already exists", HttpStatusCode.Conflict);
        Assert.True(dispatcher.DispatchAll());
        Assert.Empty(app.EventCache.GetAll());
    }
}
