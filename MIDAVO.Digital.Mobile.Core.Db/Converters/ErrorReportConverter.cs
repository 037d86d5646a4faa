/*
 * Copies an error report between its database row and its model in both directions, five fields
 * each way, and returns null when given null.
 */
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    internal static class ErrorReportConverter
    {
        public static ErrorReport ToModel(ErrorReportEntity entity)
        {
            ErrorReport model = null;

            if (entity != null)
            {
                model = new ErrorReport
                {
                    UserId = entity.UserId,
                    TimeStamp = entity.TimeStamp,
                    PhoneInfo = entity.PhoneInfo,
                    AppVersion = entity.AppVersion,
                    Message = entity.Message
                };
            }

            return model;
        }

        /// <summary>
        /// UserId and TimeStamp are copied as they are; nothing here assigns a key or stamps the
        /// current time.
        /// </summary>
        public static ErrorReportEntity ToEntity(ErrorReport model)
        {
            ErrorReportEntity entity = null;

            if (model != null)
            {
                entity = new ErrorReportEntity
                {
                    UserId = model.UserId,
                    TimeStamp = model.TimeStamp,
                    PhoneInfo = model.PhoneInfo,
                    AppVersion = model.AppVersion,
                    Message = model.Message
                };
            }

            return entity;
        }
    }
}
