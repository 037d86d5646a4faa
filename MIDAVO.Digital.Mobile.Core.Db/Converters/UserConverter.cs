/*
 * Copies the stored user between its database row and its model in both directions. Twelve fields
 * are copied each way, including the id and the external account ids, and null input returns null.
 */
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    internal static class UserConverter
    {
        public static UserModel ToModel(UserEntity entity)
        {
            UserModel model = null;

            if (entity != null)
            {
                model = new UserModel
                {
                    Id = entity.Id,
                    FirstName = entity.FirstName,
                    LastName = entity.LastName,
                    Street = entity.Street,
                    City = entity.City,
                    HouseNumber = entity.HouseNumber,
                    PhoneNumber = entity.PhoneNumber,
                    PostalCode = entity.PostalCode,
                    AzureId = entity.AzureId,
                    ObrevanUserId = entity.ObrevanUserId,
                    EmailAddress = entity.EmailAddress,
                    ImageUrl = entity.ImageUrl
                };
            }

            return model;
        }

        /// <summary>
        /// Every field is copied unchanged, so the stored id and external ids are exactly those
        /// given; nothing here validates or generates them.
        /// </summary>
        public static UserEntity ToEntity(UserModel model)
        {
            UserEntity entity = null;

            if (model != null)
            {
                entity = new UserEntity
                {
                    Id = model.Id,
                    FirstName = model.FirstName,
                    LastName = model.LastName,
                    Street = model.Street,
                    City = model.City,
                    HouseNumber = model.HouseNumber,
                    PhoneNumber = model.PhoneNumber,
                    PostalCode = model.PostalCode,
                    AzureId = model.AzureId,
                    ObrevanUserId = model.ObrevanUserId,
                    EmailAddress = model.EmailAddress,
                    ImageUrl = model.ImageUrl,
                };
            }

            return entity;
        }
    }
}
