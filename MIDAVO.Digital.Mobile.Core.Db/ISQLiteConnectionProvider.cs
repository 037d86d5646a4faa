using SQLite;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Gives the default connection. The cache and logger connections come from their own marker
    /// interfaces.
    /// </summary>
    public interface ISQLiteConnectionProvider
    {
        /// <summary>
        /// The default connection will be protected.
        /// </summary>
        SQLiteConnection GetConnection();
    }
}
