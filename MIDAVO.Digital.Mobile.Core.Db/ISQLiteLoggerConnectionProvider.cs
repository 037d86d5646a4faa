using SQLite;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Marker interface such that there is no dependency injection conflict.
    /// </summary>
    public interface ISQLiteLoggerConnectionProvider
    {
        /// <summary>
        /// The key logging will not be protected. Thus, after a reboot events are still in the database.
        /// </summary>
        SQLiteConnection GetLoggerConnection();
    }
}
