/*
 * Opens SQLite connections to four separate database files in the user's documents folder, one
 * file per provider interface this class implements. Each public getter passes its fixed file name
 * to CreateConnection, which first tries a read/write/create open with the full-mutex flag and, if
 * that throws, tries again without it. Every call builds a new connection object that is not kept
 * here. When both attempts throw, the exceptions are swallowed and the caller receives null.
 */
using SQLite;
using System;
using System.IO;
using MIDAVO.Digital.Mobile.Core.Db;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Platform.Db
{
    public class SQLiteConnectionProvider : ISQLiteConnectionProvider, ISQLiteEventCacheConnectionProvider, ISQLiteLocationCacheConnectionProvider, ISQLiteLoggerConnectionProvider
    {
        private const string SQLiteFileName = "Midavo.Digital.SQLite.db3";
        private const string SQLiteEventCacheFileName = "Midavo.Digital.SQLite.EventCache.db3";
        private const string SQLiteLocationCacheFileName = "Midavo.Digital.SQLite.LocationCache.db3";
        private const string SQLiteLoggerFileName = "Midavo.Digital.SQLite.Logger.db3";

        public SQLiteConnection GetConnection()
        {
            return CreateConnection(SQLiteFileName);
        }

        public SQLiteConnection GetEventCacheConnection()
        {
            return CreateConnection(SQLiteEventCacheFileName);
        }

        public SQLiteConnection GetLocationCacheConnection()
        {
            return CreateConnection(SQLiteLocationCacheFileName);
        }

        public SQLiteConnection GetLoggerConnection()
        {
            return CreateConnection(SQLiteLoggerFileName);
        }

        /// <summary>
        /// Resolves the file inside the documents folder and opens it, creating it if absent; the
        /// final true argument is passed to both attempts alike.
        /// </summary>
        private SQLiteConnection CreateConnection(string dbFile)
        {
            SQLiteConnection result = null;

            string dbPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string path = Path.Combine(dbPath, dbFile);

            try
            {
                // In case of a new install, the files need to be created, therefore use the SQLiteOpenFlags.FullMutex
                result = new SQLiteConnection(path, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex, true);
            }
            catch (Exception ex)
            {
                // Ignore
            }

            // A null result means the full-mutex open threw, so the same open is retried without
            // that flag.
            if (result == null)
            {
                try
                {
                    result = new SQLiteConnection(path, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, true);
                }
                catch (Exception ex)
                {
                    // Ignore
                }
            }

            // Null when both attempts failed, so callers must check before use.
            return result;
        }
    }
}
