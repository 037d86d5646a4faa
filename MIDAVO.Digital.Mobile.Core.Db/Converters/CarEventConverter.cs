using System;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    /// <summary>
    /// Car event converter.
    /// </summary>
    internal class CarEventConverter
    {
        /// <summary>
        /// Map a model to entity.
        /// </summary>
        /// <param name="model">A car event model.</param>
        /// <returns>The corresponding entity. If model is null, null is the result. If the json payload could not be generated, a corresponding entity will be returned without the json payload is set.</returns>
        public static CarEventEntity ToEntity(CarEventModel model)
        {
            // Null in, null out.
            CarEventEntity entity = null;

            if (model != null)
            {
                entity = new CarEventEntity
                {
                    Id = model.CarId,
                    Json = string.Empty,
                };

                // If serialization fails, the entity keeps an empty Json. ToModel then returns
                // null for that row.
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
        public static CarEventModel ToModel(CarEventEntity entity)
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
