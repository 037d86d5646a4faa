/*
 * Gives each database role its own SQLite file in a temp folder made for each instance, so tests
 * run the database classes against real files. Dispose deletes the folder and the files in it.
 */
using System;
using System.IO;
using MIDAVO.Digital.Mobile.Core.Db;
using SQLite;

namespace Ralvador.Tests.Core
{
    /// <summary>
    /// Real SQLite files in a fresh temp folder, handed to the database classes as the app's
    /// connection provider does.
    /// </summary>
    public sealed class SqliteFiles : ISQLiteConnectionProvider, ISQLiteEventCacheConnectionProvider,
        ISQLiteLocationCacheConnectionProvider, ISQLiteLoggerConnectionProvider, IDisposable
    {
        private readonly string _folder = Directory.CreateTempSubdirectory("ralvador-db").FullName;

        /// <summary>
        /// Each call opens a new connection. ReadWrite with Create makes the file on first use, and
        /// FullMutex serializes use of one connection across threads.
        /// </summary>
        private SQLiteConnection Open(string file) => new SQLiteConnection(Path.Combine(_folder, file),
            SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex, true);

        public SQLiteConnection GetConnection() => Open("main.db3");
        public SQLiteConnection GetEventCacheConnection() => Open("events.db3");
        public SQLiteConnection GetLocationCacheConnection() => Open("locations.db3");
        public SQLiteConnection GetLoggerConnection() => Open("logger.db3");

        public void Dispose() => Directory.Delete(_folder, true);
    }
}
