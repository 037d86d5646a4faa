/*
 * Maps the user settings and the app settings between database rows and models. User settings are
 * stored column by column: the FCM send time as a round-trip date string and the car history as a
 * JSON list. App settings are stored whole as a single JSON string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    internal static class SettingsConverter
    {
        public static UserSettingsModel ToModel(UserSettingsEntity entity)
        {
            UserSettingsModel model = null;

            if (entity != null)
            {
                    model = new UserSettingsModel
                {
                    SendErrorReports = Convert.ToBoolean(entity.SendErrorReports),
                    LastUsedCardId = entity.LastUsedCardId
                };

                // A missing or unparsable timestamp is ignored and leaves FcmTokenSent unset
                // instead of failing the mapping.
                if (!string.IsNullOrEmpty(entity.FcmTokenSent))
                {
                    if (DateTimeOffset.TryParse(entity.FcmTokenSent, out DateTimeOffset sent))
                    {
                        model.FcmTokenSent = sent;
                    }
                }

                // This deserialization has no try/catch, so an exception from malformed history
                // propagates to the caller.
                if (!string.IsNullOrEmpty(entity.LastUsedCarIds))
                {
                    model.LastUsedCarIds = JsonConvert.DeserializeObject<List<CarHistoryModel>>(entity.LastUsedCarIds);
                }
            }

            return model;
        }

        public static UserSettingsEntity ToEntity(UserSettingsModel model)
        {
            UserSettingsEntity entity = null;

            if (model != null)
            {
                // The "O" format keeps the offset so that TryParse in ToModel can restore it. A
                // null FcmTokenSent is stored as null. A null history list serializes to the JSON
                // text null, which ToModel reads back as null.
                entity = new UserSettingsEntity
                {
                    SendErrorReports = Convert.ToInt32(model.SendErrorReports),
                    LastUsedCardId = model.LastUsedCardId,
                    FcmTokenSent = model.FcmTokenSent?.ToString("O"),
                    LastUsedCarIds = JsonConvert.SerializeObject(model.LastUsedCarIds)
                };
            }

            return entity;
        }

        public static AppSettingsModel ToModel(AppSettingsEntity entity)
        {
            AppSettingsModel model = null;

            if (entity != null)
            {
                try
                {
                    // A parse failure yields null, the same result as a null entity.
                    model = JsonConvert.DeserializeObject<AppSettingsModel>(entity.Json);
                }
                catch (Exception)
                {
                    // nop ...
                }
            }

            return model;
        }

        public static AppSettingsEntity ToEntity(AppSettingsModel model)
        {
            AppSettingsEntity entity = null;

            if (model != null)
            {
                string json = JsonConvert.SerializeObject(model);
                entity = new AppSettingsEntity
                {
                    Json = json
                };
            }

            return entity;
        }
    }
}
