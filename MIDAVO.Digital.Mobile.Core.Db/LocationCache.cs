using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using SQLite;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Cache to store location updates in an sqlite database.
    /// </summary>
    public class LocationCache : ILocationCache
    {
        /// <summary>
        /// Shared across instances so that reads, writes and deletes on the location table do not
        /// interleave.
        /// </summary>
        private static readonly object Lock = new object();
        private readonly ISQLiteLocationCacheConnectionProvider _connectionProvider;


        /// <summary>
        /// Construct a LocationCache.
        /// </summary>
        public LocationCache(ISQLiteLocationCacheConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider;
        }

        /// <summary>
        /// Stores a location in the cache.
        /// </summary>
        /// <returns>true on success.</returns>
        public bool Add(LocationModel location)
        {
            var stored = false;
            if (location != null)
            {
                // The Id is the timestamp in ticks. Two locations with the same Timestamp share
                // one row, and the later one replaces the earlier.
                var entity = new LocationEntity
                {
                    Id = location.Timestamp.Ticks,
                    Content = JsonConvert.SerializeObject(location)
                };
                lock (Lock)
                {
                    using (var cn = _connectionProvider.GetLocationCacheConnection())
                    {
                        cn.CreateTable<LocationEntity>();
                        // Returns true only if exactly one row was inserted or replaced.
                        stored = 1 == cn.InsertOrReplace(entity);
                    }
                }
            }
            return stored;
        }

        /// <summary>
        /// Reads all stored Locations in the cache.
        /// </summary>
        public IEnumerable<LocationModel> Get()
        {
            IEnumerable<LocationModel> cachedLocations = null;
            lock (Lock)
            {
                using (var cn = _connectionProvider.GetLocationCacheConnection())
                {
                    cn.CreateTable<LocationEntity>();
                    // Returns a fully materialized list, so the result stays valid after the
                    // connection is disposed.
                    cachedLocations = cn.Table<LocationEntity>()
                        .Select(x => JsonConvert.DeserializeObject<LocationModel>(x.Content)).ToList();
                }
            }
            return cachedLocations;
        }

        public bool DeleteAll()
        {
            var success = false;
            lock (Lock)
            {
                using (var cn = _connectionProvider.GetLocationCacheConnection())
                {
                    cn.CreateTable<LocationEntity>();
                    // DeleteAll removes every row. A count of zero on an empty table
                    // still counts as success.
                    var deleted = cn.DeleteAll<LocationEntity>();
                    if (0 <= deleted)
                    {
                        success = true;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Deletes all provided locations from the cache.
        /// Requires a previous reading operation to distinguish locations by timestamps.
        /// If one single operation fails, 'false' is returned.
        /// </summary>
        /// <returns>true if all provided location were deleted.</returns>
        public bool Delete(IEnumerable<LocationModel> locations)
        {
            var success = false;
            // A null or empty input returns false without opening a connection.
            if (locations != null && locations.Any())
            {
                lock (Lock)
                {
                    using (var cn = _connectionProvider.GetLocationCacheConnection())
                    {
                        cn.CreateTable<LocationEntity>();
                        var deleted = 0;
                        foreach (var location in locations)
                        {
                            // Rows are matched by timestamp ticks, the same key that Add uses.
                            deleted += cn.Delete<LocationEntity>(location.Timestamp.Ticks);
                        }
                        // Any location not found in the table lowers the count, so the result
                        // becomes false. Rows that did match are still deleted.
                        if (deleted == locations.Count())
                        {
                            success = true;
                        }
                    }
                }
            }
            return success;
        }


    }
}
