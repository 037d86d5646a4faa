/*
 * Keeps per-user preferences in two stores: a user-settings record held through IDatabase, and the
 * CrossSettings key-value store. Each database-backed property re-reads the whole record on every
 * get, and each set does a read-modify-write of that record. Lab feature flags and per-box
 * auto-trigger values go to CrossSettings under keys built from an enum name or a box id.
 */
using System;
using System.Runtime.CompilerServices;
using Plugin.Settings;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Lab;

namespace MIDAVO.Digital.Mobile.Core.Service.Settings
{
    public class UserSettings : IUserSettings
    {
        private readonly IDatabase _database;

        public UserSettings(IDatabase database)
        {
            _database = database;
        }

        public bool SendErrorReports
        {
            get => _database.GetUserSettings().SendErrorReports;
            // Reading the full record first keeps the other fields as they are, because
            // UpdateUserSettings writes back the whole object.
            set
            {
                var userSettings = _database.GetUserSettings();
                userSettings.SendErrorReports = value;
                _database.UpdateUserSettings(userSettings);
            }
        }

        public int LastUsedCardId
        {
            get => _database.GetUserSettings().LastUsedCardId;
            set
            {
                var userSettings = _database.GetUserSettings();
                userSettings.LastUsedCardId = value;
                _database.UpdateUserSettings(userSettings);
            }
        }

        public DateTimeOffset? FcmTokenSent
        {
            get => _database.GetUserSettings().FcmTokenSent;
            set
            {
                var userSettings = _database.GetUserSettings();
                userSettings.FcmTokenSent = value;
                _database.UpdateUserSettings(userSettings);
            }
        }

        public System.Collections.Generic.IList<CarHistoryModel> LastUsedCardIds
        {
            get
            {
                var userSettings = _database.GetUserSettings();
                // When nothing is stored, this returns a fresh empty list that is not saved, so
                // changing it does not persist anything; use UpdateLastUsedCardIds instead.
                return userSettings.LastUsedCarIds ?? new System.Collections.Generic.List<CarHistoryModel>();
            }
        }

        public void UpdateLastUsedCardIds(int carId)
        {
            var userSettings = _database.GetUserSettings();
            var lastUsedCardIds = userSettings.LastUsedCarIds ?? new System.Collections.Generic.List<CarHistoryModel>();

            // Removing older entries for this car before adding keeps each car id at most once,
            // with the most recent at the end: [5, 7] updated with 5 becomes [7, 5]. The list has
            // no size limit.
            lastUsedCardIds.RemoveAll(x => x.CarId == carId);
            lastUsedCardIds.Add(new CarHistoryModel { Timestamp = DateTimeOffset.Now, CarId = carId });

            userSettings.LastUsedCarIds = lastUsedCardIds;

            _database.UpdateUserSettings(userSettings);
        }

        public bool GetLabFeatureActivation(LabId id)
        {
            // The key is the enum member's name, so renaming a LabId member means a flag stored
            // under the old name is no longer read.
            var propName = Enum.GetName(typeof(LabId), id);
            return CrossSettings.Current.GetValueOrDefault(propName, false);
        }

        public void SetLabFeatureActivation(LabId id, bool active)
        {
            var propName = Enum.GetName(typeof(LabId), id);
            CrossSettings.Current.AddOrUpdateValue(propName, active);
        }

        public int GetAutoTriggerThreshold(string boxId)
        {
            // The same -80 is returned when boxId is null or empty and when no value has been
            // stored for the box.
            var result = -80;

            if (!string.IsNullOrEmpty(boxId))
            {
                var propName = $"auto-trigger_threshold_{boxId}";
                result = CrossSettings.Current.GetValueOrDefault(propName, -80);
            }

            return result;
        }
        public void SetAutoTriggerThreshold(string boxId, int threshold)
        {
            // A null or empty boxId is ignored, which matches the getter returning the default for
            // it.
            if (!string.IsNullOrEmpty(boxId))
            {
                var propName = $"auto-trigger_threshold_{boxId}";
                CrossSettings.Current.AddOrUpdateValue(propName, threshold);
            }
        }

        public int GetAutoTriggerSamples(string boxId)
        {
            // The default is 3, both for a missing boxId and for a box with no stored value, as
            // with the threshold.
            var result = 3;

            if (!string.IsNullOrEmpty(boxId))
            {
                var propName = $"auto-trigger_samples_{boxId}";
                result = CrossSettings.Current.GetValueOrDefault(propName, 3);
            }

            return result;
        }
        public void SetAutoTriggerSamples(string boxId, int samples)
        {
            if (!string.IsNullOrEmpty(boxId))
            {
                var propName = $"auto-trigger_samples_{boxId}";
                CrossSettings.Current.AddOrUpdateValue(propName, samples);
            }
        }
    }
}
