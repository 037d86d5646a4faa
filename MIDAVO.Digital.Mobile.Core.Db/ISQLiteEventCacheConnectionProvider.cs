namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Marker interface such that there is no dependency injection conflict.
    /// </summary>
    public interface ISQLiteEventCacheConnectionProvider
    {
        /// <summary>
        /// The key for entry caching will not be protected. Thus, after a reboot events are still in the database.
        /// </summary>
        SQLite.SQLiteConnection GetEventCacheConnection();
    }
}
