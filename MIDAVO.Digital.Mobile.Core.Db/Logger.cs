/*
 * Stores log entries as JSON rows in SQLite, keyed by the entry's timestamp ticks. Each method
 * takes a static lock shared by all Logger instances and opens its own connection. Every exception
 * is swallowed, so Add can lose an entry silently and Get returns an empty list on failure. Clear
 * drops the table. Add and Get call CreateTable first, so the table is rebuilt on the next use
 * after Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Models;
namespace MIDAVO.Digital.Mobile.Core.Db
{
    public class Logger : ILogger
    {
        /// <summary>
        /// Shared by all instances, so writes, reads and the table drop never overlap within the
        /// process.
        /// </summary>
        private static readonly object Lock = new object();
        private readonly ISQLiteLoggerConnectionProvider _connectionProvider;


        /// <summary>
        /// Construct a Logger.
        /// </summary>
        public Logger(ISQLiteLoggerConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider;
        }

        /// <summary>
        /// Stores a log entry.
        /// </summary>
        public void Add(LogEntryModel logEntryModel)
        {
            if (logEntryModel != null)
            {
                // Entries with identical timestamp ticks get the same Id, and the later one
                // replaces the earlier.
                var entity = new LogEntryEntity
                {
                    Id = logEntryModel.Timestamp.Ticks,
                    Content = JsonConvert.SerializeObject(logEntryModel)
                };
                lock (Lock)
                {
                    try
                    {
                        using (var cn = _connectionProvider.GetLoggerConnection())
                        {
                            // Ensures the table exists, which is needed after Clear has dropped
                            // it.
                            cn.CreateTable<LogEntryEntity>();
                            cn.InsertOrReplace(entity);
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Reads all stored log entries, ordered by timestamp.
        /// </summary>
        public List<LogEntryModel> Get()
        {
            // Starts as an empty list, so a failed read still returns a non-null result.
            var cached = new List<LogEntryModel>();
            lock (Lock)
            {
                try
                {
                    using (var cn = _connectionProvider.GetLoggerConnection())
                    {
                        cn.CreateTable<LogEntryEntity>();
                        // Rows are deserialized before sorting, so the order comes from each
                        // model's Timestamp and not from the row Id. One row that fails to
                        // deserialize throws, and the catch leaves the list empty.
                        cached = cn.Table<LogEntryEntity>()
                            .Select(x => JsonConvert.DeserializeObject<LogEntryModel>(x.Content))
                            .OrderBy(x => x.Timestamp)
                            .ToList();
                    }
                }
                catch (Exception)
                {
                }

            }
            return cached;
        }

        public void Clear()
        {
            lock (Lock)
            {
                try
                {
                    using (var cn = _connectionProvider.GetLoggerConnection())
                    {
                        // Removes the table and its contents. It is not recreated here, but on the
                        // next Add or Get.
                        cn.DropTable<LogEntryEntity>();
                    }
                }
                catch (Exception)
                {
                }

            }
        }
    }
}
