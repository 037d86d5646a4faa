using System;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    /// <summary>
    /// Event converter.
    /// </summary>
    internal class EventConverter
    {
        /// <summary>
        /// Map an entity to a model.
        /// </summary>
        /// <param name="entity">The corresponding entity. If entity is null, null is the result. If the entity has a json payload set and could not be deserialized, a corresponding model will be returned that does not have a payload set.</param>
        /// <returns>The car event model.</returns>
        public static CarEventModel ToModel(EventEntity entity)
        {
            CarEventModel model = null;

            if (entity != null)
            {
                model = new CarEventModel
                {
                    Created = entity.Created,
                    Modified = entity.Modified,
                    Latitude = entity.Latitude,
                    Longitude = entity.Longitude,
                    Type = (Enums.EventType)entity.Type,
                    UserId = entity.UserId,
                    CarId = entity.CarId
                };

                // An empty or unparsable payload gives a null Payload, and the rest of the event
                // is still returned.
                if (!string.IsNullOrEmpty(entity.Payload))
                {
                    try
                    {
                        model.Payload = Newtonsoft.Json.JsonConvert.DeserializeObject<EventPayload>(entity.Payload);
                    }
                    catch (Exception)
                    {
                        model.Payload = null;
                    }
                }
                else
                {
                    model.Payload = null;
                }
            }

            return model;
        }

        /// <summary>
        /// Map a model to entity.
        /// </summary>
        /// <param name="model">A car event model.</param>
        /// <returns>The corresponding entity. If model is null, null is the result. If the json payload could not be generated, a corresponding entity will be returned without the json payload is set.</returns>
        public static EventEntity ToEntity(CarEventModel model)
        {
            EventEntity entity = null;

            if (model != null)
            {
                entity = new EventEntity
                {
                    Created = model.Created,
                    Modified = model.Modified,
                    Latitude = model.Latitude,
                    Longitude = model.Longitude,
                    Type = (int)model.Type,
                    UserId = model.UserId,
                    CarId = model.CarId,
                };

                if (model.Payload != null)
                {
                    try
                    {
                        entity.Payload = Newtonsoft.Json.JsonConvert.SerializeObject(model.Payload);
                    }
                    catch (Exception)
                    {
                        entity.Payload = string.Empty;
                    }
                }
                else
                {
                    entity.Payload = string.Empty;
                }
            }

            return entity;
        }
    }
}
