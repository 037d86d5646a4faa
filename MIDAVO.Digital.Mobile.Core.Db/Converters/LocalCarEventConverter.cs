using System;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    /// <summary>
    /// Local car event converter.
    /// </summary>
    internal class LocalCarEventConverter
    {
        /// <summary>
        /// Map a model to entity.
        /// </summary>
        /// <param name="model">A car event model.</param>
        /// <returns>The corresponding entity. If model is null, null is the result. If the json payload could not be generated, a corresponding entity will be returned without the json payload is set.</returns>
        public static LocalCarEventEntity ToEntity(CarEventModel model)
        {
            LocalCarEventEntity entity = null;

            if (model != null)
            {
                entity = new LocalCarEventEntity
                {
                    Id = model.CarId,
                    Json = string.Empty,
                };

                // If serialization fails, an entity with an empty Json is still returned. ToModel
                // yields null for it.
                try
                {
                    string json = Newtonsoft.Json.JsonConvert.SerializeObject(model);

                    entity.Json = Base64Converter.Encode(json);
                }
                catch (Exception)
                {
                    // nop.
                }
            }


            return entity;
        }

        /// <summary>
        /// Map an entity to a model.
        /// </summary>
        /// <param name="entity">The corresponding entity. If entity is null or its json payload could not be deserialized, null is the result.</param>
        /// <returns>The car event model.</returns>
        public static CarEventModel ToModel(LocalCarEventEntity entity)
        {
            CarEventModel model = null;

            if (entity != null)
            {
                try
                {
                    string json = Base64Converter.Decode(entity.Json);

                    model = Newtonsoft.Json.JsonConvert.DeserializeObject<CarEventModel>(json);
                }
                catch (Exception)
                {
                    // nop.
                }
            }

            return model;
        }
    }
}
