/*
 * Holds a fixed catalogue of twelve experimental features, built once per instance, each offered
 * at every Stage. Whether a feature is switched on is asked of IUserSettings on each call and
 * never cached. The Labs getter refreshes the Active flag of every LabModel before returning the
 * same list instance, so all callers share and see one mutated list. IsActive first checks the id
 * against the catalogue, so an id with no entry throws instead of reading a setting nothing lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Settings;

namespace MIDAVO.Digital.Mobile.Core.Service.Lab
{
    /// <summary>
    /// The experimental features; whether each is switched on is kept in the user settings.
    /// </summary>
    public class LabService : ILabService
    {
        /// <summary>
        /// Every value of the Stage enum; this one list instance is passed to every LabModel below.
        /// </summary>
        private static readonly IList<Stage> AllStages = Enum.GetValues(typeof(Stage)).Cast<Stage>().ToList();

        private readonly IUserSettings _userSettings;
        private readonly IList<LabModel> _labs;

        public LabService(IUserSettings userSettings)
        {
            _userSettings = userSettings;
            // This order is the order Labs returns; a LabId with no entry here makes IsActive
            // throw.
            _labs = new List<LabModel>
            {
                new LabModel(LabId.FirmwareUpdate, "Firmware update", "Update the firmware of the box.", AllStages),
                new LabModel(LabId.DiagnosticsView, "Diagnostics", "Show diagnostic details.", AllStages),
                new LabModel(LabId.GpsTrackingInForeground, "GPS tracking", "Track the position while the app is open.", AllStages),
                new LabModel(LabId.GpsTrackingInBackground, "GPS tracking in background", "Track the position while the app is closed.", AllStages),
                new LabModel(LabId.Sounds, "Sounds", "Play sounds on open and close.", AllStages),
                new LabModel(LabId.HapticFeedback, "Haptic feedback", "Vibrate on open and close.", AllStages),
                new LabModel(LabId.Animations, "Animations", "Animate open and close.", AllStages),
                new LabModel(LabId.InAppLogging, "In-app logging", "Keep a log in the app.", AllStages),
                new LabModel(LabId.ExtendedUserFeedback, "Extended feedback", "Ask for more details after closing.", AllStages),
                new LabModel(LabId.AutoTrigger, "Auto trigger", "Open the box when the phone comes near.", AllStages),
                new LabModel(LabId.TimeEventBeforeKeyInBox, "Early location", "Locate the event before the key is in the box.", AllStages),
                new LabModel(LabId.WriteableTriggerLevels, "Trigger levels", "Set the signal levels of the auto trigger.", AllStages),
            };
        }

        /// <summary>
        /// Each lab's Active flag is read from the user settings on every access.
        /// </summary>
        public IList<LabModel> Labs
        {
            get
            {
                foreach (var lab in _labs)
                {
                    // The flag is overwritten in place, so a LabModel obtained from an earlier
                    // read also changes when Labs is read again.
                    lab.Active = _userSettings.GetLabFeatureActivation(lab.Id);
                }

                return _labs;
            }
        }

        public bool IsActive(LabId id)
        {
            // All is true only when no entry has the id, so an empty catalogue would reject every
            // id.
            if (_labs.All(x => x.Id != id))
            {
                throw new KeyNotFoundException($"Lab {id} not found.");
            }

            // Reads the setting directly and leaves the Active flags of the catalogue untouched.
            return _userSettings.GetLabFeatureActivation(id);
        }
    }
}
