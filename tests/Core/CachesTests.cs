/*
 * Tests the SQLite caches EventCache, LocationCache and Logger. Each works on the SqliteFiles made
 * for the test class instance and released in Dispose. xUnit makes a new instance per test, so no
 * test sees another's rows.
 */
using System;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using Xunit;

namespace Ralvador.Tests.Core
{
    public class CachesTests : IDisposable
    {
        private readonly SqliteFiles _files = new SqliteFiles();

        public void Dispose() => _files.Dispose();

        [Fact]
        public void Event_cache_keeps_events_in_order_and_deletes_by_created_time()
        {
            var cache = new EventCache(_files);
            var t0 = new DateTime(2026, 3, 1, 10, 0, 0, DateTimeKind.Utc);
            // An empty cache gives null from GetLatest.
            Assert.Null(cache.GetLatest());
            Assert.True(cache.CreateOrUpdate(new CarEventModel { CarId = 1, Type = EventType.DoorsUnlocked, Created = t0.AddMinutes(1) }));
            Assert.True(cache.CreateOrUpdate(new CarEventModel { CarId = 1, Type = EventType.DoorsLocked, Created = t0,
                Payload = new EventPayload { GrantId = "g1" } }));

            // Events are read back ordered by Created, not by the order they were added, and
            // GetLatest gives the one with the latest Created.
            Assert.Equal(new[] { EventType.DoorsLocked, EventType.DoorsUnlocked }, cache.GetAll().Select(e => e.Type));
            Assert.Equal("g1", cache.GetAll().First().Payload.GrantId);
            Assert.Equal(EventType.DoorsUnlocked, cache.GetLatest().Type);

            // Delete matches on car and Created. Car 2 finds nothing, while car 1 at 300 ms past
            // t0 still removes the event stored at t0.
            Assert.False(cache.Delete(new CarEventModel { CarId = 2, Created = t0 }));
            Assert.True(cache.Delete(new CarEventModel { CarId = 1, Created = t0.AddMilliseconds(300) }));
            Assert.Equal(EventType.DoorsUnlocked, Assert.Single(cache.GetAll()).Type);

            // TryRecover leaves the cache empty.
            Assert.True(cache.TryRecover());
            Assert.Empty(cache.GetAll());

            // The same day of the month and time in the next month is another event.
            Assert.True(cache.CreateOrUpdate(new CarEventModel { CarId = 1, Type = EventType.DoorsLocked, Created = t0 }));
            Assert.True(cache.CreateOrUpdate(new CarEventModel { CarId = 1, Type = EventType.DoorsUnlocked, Created = t0.AddMonths(1) }));
            // Two rows back shows the second add did not update the first.
            Assert.Equal(2, cache.GetAll().Count);
        }

        [Fact]
        public void Location_cache_adds_reads_and_deletes_only_what_is_there()
        {
            var cache = new LocationCache(_files);
            var t0 = DateTimeOffset.UtcNow;
            Assert.True(cache.Add(new LocationModel { CarId = 1, Timestamp = t0, Latitude = 48.1, Longitude = 11.5 }));
            Assert.True(cache.Add(new LocationModel { CarId = 1, Timestamp = t0.AddSeconds(5), Latitude = 48.2, Longitude = 11.6 }));

            var read = cache.Get().ToList();
            Assert.Equal(2, read.Count);
            // Delete takes rows as read by Get; only the first of the two is removed.
            Assert.True(cache.Delete(read.Take(1)));
            Assert.Equal(48.2, Assert.Single(cache.Get()).Latitude);
            // Deleting the same row again reports false, since nothing matching remains.
            Assert.False(cache.Delete(read.Take(1)));
        }

        [Fact]
        public void Logger_returns_entries_by_time_and_clears()
        {
            var logger = new Logger(_files);
            var t0 = DateTimeOffset.UtcNow;
            Assert.Empty(logger.Get());
            logger.Add(new LogEntryModel { Timestamp = t0.AddSeconds(1), Message = "second" });
            logger.Add(new LogEntryModel { Timestamp = t0, Message = "first" });
            // A null entry adds nothing: only the two messages come back, ordered by Timestamp
            // rather than by the order they were added.
            logger.Add(null);

            Assert.Equal(new[] { "first", "second" }, logger.Get().Select(e => e.Message));
            logger.Clear();
            Assert.Empty(logger.Get());
        }
    }
}
