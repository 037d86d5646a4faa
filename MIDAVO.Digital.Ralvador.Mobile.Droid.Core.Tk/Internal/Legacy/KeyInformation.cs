using System;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
    /// <summary>
    /// Managed copy of a stored key. Date fields stay null when the wrapper value is missing or
    /// cannot be parsed.
    /// </summary>
    internal class KeyInformation {
        public string GrantLockTitle { get; set; }

        public string OwnerName { get; set; }

        /// <summary>
        /// The first time the key is valid
        /// </summary>
        public DateTimeOffset? GrantValidFrom { get; set; }

        /// <summary>
        /// Set from the grant's own end date, separately from ValidBefore, which is the key's end.
        /// </summary>
        public DateTimeOffset? GrantValidBefore { get; set; }

        /// <summary>
        /// The physical id of the grants bound lock.
        /// </summary>
        public string PhysicalLockId { get; set; }

        /// <summary>
        /// The id of the key
        /// </summary>
        public string GrantId { get; set; }

        /// <summary>
        /// The last time the key is valid.
        /// </summary>
        public DateTimeOffset? ValidBefore { get; set; }

        /// <summary>
        /// The last time when the key was renewed by the auto renewal mechanism.
        /// </summary>
        public System.DateTimeOffset? AutoRenewedAt { get; set; }

        /// <summary>
        /// The first time when the key can be renewed.
        /// </summary>
        public DateTimeOffset? RenewableFrom { get; set; }
    }
}
