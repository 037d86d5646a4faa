using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;

namespace MIDAVO.Digital.Mobile.Core.Service.Settings
{
    /// <summary>
    /// Keeps the app's settings in the database's app settings, which a logout does not clear.
    /// </summary>
    public class AppSettings : IAppSettings
    {
        private readonly IDatabase _database;

        public AppSettings(IDatabase database)
        {
            _database = database;
        }

        public InvitationModel Invitation
        {
            get => _database.GetAppSettings()?.Invitation;
            set
            {
                var appSettings = _database.GetAppSettings() ?? new AppSettingsModel();
                appSettings.Invitation = value;
                _database.UpdateAppSettings(appSettings);
            }
        }
    }
}
