/*
 * Copies the dynamic configuration between its database row and its model, in both directions.
 * Each method returns null for null input and otherwise copies the same nine fields unchanged.
 */
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    internal static class DynamicConfigConverter
    {
        /// <summary>
        /// Created and Modified come from the row as stored; nothing here sets or refreshes them.
        /// </summary>
        public static DynamicConfigModel ToModel(DynamicConfigEntity entity)
        {
            DynamicConfigModel model = null;

            if (entity != null)
            {
                model = new DynamicConfigModel
                {
                    Created = entity.Created,
                    Modified = entity.Modified,
                    GeneralTerms = entity.GeneralTerms,
                    Terms = entity.Terms,
                    Privacy = entity.Privacy,
                    Manual = entity.Manual,
                    Imprint = entity.Imprint,
                    SupportEmail = entity.SupportEmail,
                    SupportPhone = entity.SupportPhone
                };
            }

            return model;
        }

        /// <summary>
        /// A field added to the model must be mapped in both methods, or it is lost on a round trip
        /// through the database.
        /// </summary>
        public static DynamicConfigEntity ToEntity(DynamicConfigModel model)
        {
            DynamicConfigEntity entity = null;

            if (model != null)
            {
                entity = new DynamicConfigEntity
                {
                    Created = model.Created,
                    Modified = model.Modified,
                    GeneralTerms = model.GeneralTerms,
                    Terms = model.Terms,
                    Privacy = model.Privacy,
                    Manual = model.Manual,
                    Imprint = model.Imprint,
                    SupportEmail = model.SupportEmail,
                    SupportPhone = model.SupportPhone,
                };
            }

            return entity;
        }
    }
}
