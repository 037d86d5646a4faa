/*
 * Builds a CarEventModel from a box's reply to a trigger, the phone's location and the user's
 * answers, and reports the box status to analytics on the way. Create maps the status to an event
 * type through ToEventType and copies the location, grant and timing details into the payload.
 * Absent optional values become null, an empty string or false, depending on the payload field. A
 * missing box result yields no event and no analytics call.
 */
using System;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Box;

namespace MIDAVO.Digital.Mobile.Core.Service.Session
{
    /// <summary>
    /// Turns a box's answer to a trigger into the car event that goes to the logbook.
    /// </summary>
    public static class CarEventFactory
    {
        /// <summary>
        /// Returns null without a box result. The payload carries the location details, the
        /// user's answers, the trigger's duration and the box feedback as hex ("0A-FF").
        /// </summary>
        public static CarEventModel Create(int userId, int carId, BoxResult boxResult, Location location,
            bool? userConfirmationKeyInBox, bool? keyPresentBeforeTrigger, IAnalyticsService analyticsService,
            long durationInMs, string connectionType)
        {
            if (boxResult == null)
            {
                return null;
            }

            // Skipped when no analytics service is passed; the status is tracked by its enum name,
            // e.g. "Open", before the model is built.
            analyticsService?.TrackEventAction("Box", boxResult.Status.ToString());

            // With a null location, latitude, longitude, timestamp, accuracy and speed stay null
            // and LocationIsCached becomes false; without a local key the grant id is an empty
            // string and GrantValidBefore is null. BitConverter.ToString writes the bytes {0x0A,
            // 0xFF} as "0A-FF", and null feedback becomes an empty string.
            return new CarEventModel
            {
                UserId = userId,
                CarId = carId,
                Type = ToEventType(boxResult.Status),
                Latitude = location?.Latitude,
                Longitude = location?.Longitude,
                Payload = new EventPayload
                {
                    GrantValidBefore = boxResult.LocalKeyInfo?.ValidBefore,
                    GrantId = boxResult.LocalKeyInfo?.GrantId ?? string.Empty,
                    LocationTimestamp = location?.Timestamp,
                    LocationAccuracy = location?.Accuracy,
                    LocationSpeed = location?.Speed,
                    LocationIsCached = location?.IsCached ?? false,
                    UserConfirmationKeyInBox = userConfirmationKeyInBox,
                    GrantExistedBeforeTrigger = keyPresentBeforeTrigger,
                    TriggerDuration = durationInMs,
                    ConnectionType = connectionType,
                    BoxFeedback = boxResult.Feedback != null ? BitConverter.ToString(boxResult.Feedback) : string.Empty,
                    Rssi = boxResult.Rssi
                }
            };
        }

        private static EventType ToEventType(KeyBoxStatus status)
        {
            // DrawerOpen and CoverOpen both give the same DrawerOpen event; every status not
            // listed here counts as a failed trigger.
            switch (status)
            {
                case KeyBoxStatus.Open:
                    return EventType.DoorsUnlocked;
                case KeyBoxStatus.Closed:
                    return EventType.DoorsLocked;
                case KeyBoxStatus.DrawerOpen:
                case KeyBoxStatus.CoverOpen:
                    return EventType.DrawerOpen;
                default:
                    return EventType.TriggerLockFailed;
            }
        }
    }
}
