/*
 * Maps invited users between database rows and models. The Active flag is converted between an
 * integer and a bool, and PendingChange between an integer and its enum.
 */
using System;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    internal static class InvitedUserConverter
    {
        public static InvitedUser ToModel(InvitedUserEntity entity)
        {
            InvitedUser model = null;

            if (entity != null)
            {
                // Convert.ToBoolean treats any nonzero Active as true, so 2 reads as true.
                // PendingChange is cast without a range check, so an integer outside the enum
                // still produces a value.
                model = new InvitedUser
                {
                    FirstName = entity.FirstName,
                    LastName = entity.LastName,
                    Active = Convert.ToBoolean(entity.Active),
                    CarId = entity.CarId,
                    UserId = entity.UserId,
                    ImageUrl = entity.ImageUrl,
                    PendingChange = (PendingChange)entity.PendingChange
                };
            }

            return model;
        }

        public static InvitedUserEntity ToEntity(InvitedUser model)
        {
            InvitedUserEntity entity = null;

            if (model != null)
            {
                // The composite key joins the car id and the user id with a hyphen; for example,
                // car 12 and user 7 give "12-7", one key per car and user pair. ToModel does not
                // read it back.
                entity = new InvitedUserEntity
                {
                    FirstName = model.FirstName,
                    LastName = model.LastName,
                    Active = Convert.ToInt32(model.Active),
                    CarId = model.CarId,
                    UserId = model.UserId,
                    CompositePrimaryKey = string.Format("{0}-{1}", model.CarId, model.UserId),
                    ImageUrl = model.ImageUrl,
                    PendingChange = (int)model.PendingChange
                };
            }

            return entity;
        }
    }
}
