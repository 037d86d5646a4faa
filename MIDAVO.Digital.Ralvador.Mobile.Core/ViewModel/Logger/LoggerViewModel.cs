/*
 * Shows the stored log entries oldest first; each read of Entries queries the logger again and
 * builds a new sorted list.
 */
using System.Collections.Generic;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logger
{
    public class LoggerViewModel : ViewModel
    {
        private readonly ILogger _logger;

        public LoggerViewModel(ILogger logger)
        {
            _logger = logger;
        }

        public List<LogEntryModel> Entries => _logger.Get().OrderBy(x => x.Timestamp).ToList();
    }
}
