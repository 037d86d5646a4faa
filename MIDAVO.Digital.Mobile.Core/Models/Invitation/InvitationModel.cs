/*
 * Carries a pending invitation and decides whether it has enough data to act on. The Key constants
 * repeat the JSON names used on the properties, so code that reads fields by key and the
 * serializer agree on naming. IsValid applies a separate rule for each invitation type.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;

namespace MIDAVO.Digital.Mobile.Core.Models.Invitation
{
    public class InvitationModel
    {
        public const string KeyId = "id";
        public const string KeyInvitationType = "type";
        public const string KeySender = "sender";
        public const string KeySenderImageUrl = "sender_image_url";
        public const string KeyCarName = "car_name";
        public const string KeyCarImageUrl = "car_image_url";
        public const string KeyCarAssignmentBegin = "car_assignment_begin";
        public const string KeyCarAssignmentEnd = "car_assignment_end";

        [SuppressMessage("ReSharper", "ParameterHidesMember")]
        public InvitationModel(
            Guid? id,
            InvitationType invitationType,
            string sender,
            string senderImageUrl,
            string carName,
            string carImageUrl,
            DateTimeOffset? carAssignmentBegin,
            DateTimeOffset? carAssignmentEnd)
        {
            // A missing id is stored as Guid.Empty, so after this constructor Id always has a
            // value and the validity checks rely on the empty-Guid test.
            Id = id ?? Guid.Empty;
            InvitationType = invitationType;
            Sender = sender;
            SenderImageUrl = senderImageUrl;
            CarName = carName;
            CarImageUrl = carImageUrl;
            CarAssignmentBegin = carAssignmentBegin;
            CarAssignmentEnd = carAssignmentEnd;
        }

        [JsonProperty("id")]
        public Guid? Id { get; }

        [JsonProperty("type")]
        public InvitationType InvitationType { get; protected set; }

        [JsonProperty("sender")]
        public string Sender { get; protected set; }

        [JsonProperty("sender_image_url")]
        public string SenderImageUrl { get; protected set; }

        [JsonProperty("car_name")]
        public string CarName { get; }

        [JsonProperty("car_image_url")]
        public string CarImageUrl { get; }

        [JsonProperty("car_assignment_begin")]
        public DateTimeOffset? CarAssignmentBegin { get; }

        [JsonProperty("car_assignment_end")]
        public DateTimeOffset? CarAssignmentEnd { get; }

        /// <summary>
        /// Legacy needs a non-empty id; Car needs a non-empty id plus non-empty Sender and CarName;
        /// Account needs only Sender; any other type yields false. Example: a Car invitation with a
        /// valid id and sender but an empty CarName returns false.
        /// </summary>
        public bool IsValid()
        {
            var isValid = false;
            if (InvitationType == InvitationType.Legacy)
            {
                isValid = Id.HasValue && Id.Value != Guid.Empty;
            }
            else if (InvitationType == InvitationType.Car)
            {
                isValid = Id.HasValue && Id.Value != Guid.Empty;
                // The &= keeps any earlier failure, so one missing field makes the whole result
                // false.
                isValid &= !string.IsNullOrEmpty(Sender);
                isValid &= !string.IsNullOrEmpty(CarName);
            }
            else if (InvitationType == InvitationType.Account)
            {
                isValid = !string.IsNullOrEmpty(Sender);
            }

            return isValid;
        }
    }
}
