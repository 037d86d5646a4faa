/*
 * Keeps car events in a SQLite table through a connection provider, converting between models and
 * entities with EventConverter. Each method takes a process-wide lock, opens a fresh connection,
 * ensures the table exists, does one operation and disposes the connection. Rows are keyed by an
 * Id derived from Created down to the second, so writes in the same second replace one another.
 * Delete matches by car and time, and GetLatest and GetAll order by Created. TryRecover drops the
 * table, and the next call recreates it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Models;
using SQLite;
using MIDAVO.Digital.Mobile.Core.Db.Converters;
namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Cache to store arbitrary car event states in an sqlite database.
    /// </summary>
    public class EventCache : IEventCache
    {
        /// <summary>
        /// Static, so every EventCache instance shares one lock and database access is serialized
        /// across all of them.
        /// </summary>
        private static readonly object Lock = new object();
        private readonly ISQLiteEventCacheConnectionProvider _connectionProvider;


        /// <summary>
        /// Construct an EventCache.
        /// </summary>
        public EventCache(ISQLiteEventCacheConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider;
        }


        /// <summary>
        /// Returns true only when the insert-or-replace reports exactly one affected row. A null
        /// entity from the converter returns false without touching the database.
        /// </summary>
        public bool CreateOrUpdate(CarEventModel carEventModel)
        {
            var success = false;
            var entity = EventConverter.ToEntity(carEventModel);
            if (entity != null)
            {
                lock (Lock)
                {
                    // A null provider gives a null connection. A using block accepts null, so the
                    // method then returns false.
                    using (var connection = _connectionProvider?.GetEventCacheConnection())
                    {
                        if (connection != null)
                        {
                            // Creates the table if it is missing, which is needed after TryRecover
                            // has dropped it.
                            connection.CreateTable<Entities.EventEntity>();
                            // The Id is derived from Created, so an event created in the same
                            // second as a stored one replaces that row.
                            var affectedRows = connection.InsertOrReplace(entity);
                            if (1 == affectedRows)
                            {
                                success = true;
                            }
                        }
                    }
                }
            }
            return success;
        }

        public bool Delete(CarEventModel carEventModel)
        {
            var success = false;
            // Events for the car are loaded first, and the time match is then done in memory.
            if (carEventModel != null)
            {
                lock (Lock)
                {
                    using (var connection = _connectionProvider?.GetEventCacheConnection())
                    {
                        if (connection != null)
                        {
                            connection.CreateTable<Entities.EventEntity>();
                            var entities = connection.Table<Entities.EventEntity>()
                                .Where(x => x.CarId == carEventModel.CarId)
                                .ToList();
                            // The one-second tolerance absorbs sub-second differences between the
                            // model's time and the stored one.
                            var entity = entities.FirstOrDefault(x => Math.Abs(x.Created.Ticks - carEventModel.Created.Ticks) < TimeSpan.TicksPerSecond);
                            if (entity != null)
                            {
                                // Deletes by the derived Id, so any row sharing that Id is
                                // removed. The method succeeds only when exactly one row goes.
                                var affectedRows = connection.Table<Entities.EventEntity>()
                                    .Delete(x => x.Id == entity.Id);
                                if (1 == affectedRows)
                                {
                                    success = true;
                                }
                            }
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Returns null when the provider or connection is null. Otherwise it returns whatever
        /// ToModel gives for the newest row, or for no row when the table is empty.
        /// </summary>
        public CarEventModel GetLatest()
        {
            CarEventModel result = null;
            lock (Lock)
            {
                using (var connection = _connectionProvider?.GetEventCacheConnection())
                {
                    if (connection != null)
                    {
                        connection.CreateTable<Entities.EventEntity>();
                        // Sorts descending by Created and takes the first row.
                        var entity = connection.Table<Entities.EventEntity>().OrderByDescending(x => x.Created).FirstOrDefault();
                        result = EventConverter.ToModel(entity);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty array when there is no connection or when any exception occurs,
        /// including from the converter.
        /// </summary>
        public IReadOnlyCollection<CarEventModel> GetAll()
        {
            var result = ImmutableArray<CarEventModel>.Empty;
            try
            {
                lock (Lock)
                {
                    using (var connection = _connectionProvider?.GetEventCacheConnection())
                    {
                        if (connection != null)
                        {
                            connection.CreateTable<Entities.EventEntity>();
                            // Oldest first, the opposite order to GetLatest.
                            var entities = connection.Table<Entities.EventEntity>().OrderBy(x => x.Created).ToList();
                            result = entities.Select(EventConverter.ToModel).ToImmutableArray();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return result;
        }

        /// <summary>
        /// Deletes the whole car event table.
        /// </summary>
        /// <returns>True if error was handled. False if an error occured during recovery.</returns>
        public bool TryRecover()
        {
            var recovered = false;
            try
            {
                lock (Lock)
                {
                    using (var connection = _connectionProvider.GetEventCacheConnection())
                    {
                        // DROP TABLE Event, this will clear the whole table in case it is corrupted.
                        connection.DropTable<Entities.EventEntity>();
                        // Only reached when DropTable did not throw.
                        recovered = true;
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return recovered;
        }
    }
}
