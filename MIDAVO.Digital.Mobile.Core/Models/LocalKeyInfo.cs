/*
 * Holds an immutable record tying a grant ID and box ID to a timestamp and optional validity
 * bounds. The JSON attributes fix the serialized field names, so ToString returns that JSON form.
 * Equality compares all six fields. The hash mixes only Timestamp and GrantId, which equal objects
 * always share, so it stays consistent with Equals.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    public class LocalKeyInfo
    {
        public LocalKeyInfo(DateTimeOffset timestamp, string grantId, string boxId, DateTimeOffset? grantValidFrom,
            DateTimeOffset? grantValidTo, DateTimeOffset? validBefore)
        {
            Timestamp = timestamp;
            GrantId = grantId;
            BoxId = boxId;
            GrantValidFrom = grantValidFrom;
            GrantValidTo = grantValidTo;
            ValidBefore = validBefore;
        }

        [JsonProperty("timestamp")]
        public DateTimeOffset Timestamp { get; }

        [JsonProperty("grant_id")]
        public string GrantId { get; }

        [JsonProperty("box_id")]
        public string BoxId { get; }

        [JsonProperty("grant_valid_from")]
        public DateTimeOffset? GrantValidFrom { get; }

        [JsonProperty("grant_valid_to")]
        public DateTimeOffset? GrantValidTo { get; }

        [JsonProperty("valid_before")]
        public DateTimeOffset? ValidBefore { get; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Expects a non-null other; the public override rejects null before calling this.
        /// </summary>
        protected bool Equals(LocalKeyInfo other)
        {
            // Nullable == treats two nulls as equal and null against a value as unequal.
            // DateTimeOffset equality compares UTC instants, so the same moment in different
            // offsets matches.
            return string.Equals(GrantId, other.GrantId) && Timestamp.Equals(other.Timestamp) &&
                   string.Equals(BoxId, other.BoxId) && GrantValidFrom == other.GrantValidFrom
                   && GrantValidTo == other.GrantValidTo && ValidBefore == other.ValidBefore;
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps a subclass instance from equalling a base instance with
            // the same fields.
            if (obj.GetType() != GetType()) return false;
            return Equals((LocalKeyInfo) obj);
        }

        public override int GetHashCode()
        {
            // Unchecked lets the multiply-add wrap on overflow instead of throwing.
            unchecked
            {
                var hashCode = -242615053;
                hashCode = hashCode * -1521134295 + Timestamp.GetHashCode();
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(GrantId);
                return hashCode;
            }
        }
    }
}
