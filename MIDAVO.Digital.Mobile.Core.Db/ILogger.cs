using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Defines a logger.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Add a log entry.
        /// </summary>
        /// <param name="logEntryModel">The log entry model.</param>
        void Add(LogEntryModel logEntryModel);

        /// <summary>
        /// Get all log entries.
        /// </summary>
        /// <returns>The log entries.</returns>
        List<LogEntryModel> Get();

        /// <summary>
        /// Clear the database from all log entries.
        /// </summary>
        void Clear();
    }
}
