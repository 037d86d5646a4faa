using Android.Runtime;
using System;

namespace Com.Obrevan.Mobile.Manager
{
    /// <summary>
    /// Manages Cards, i.e. collections of UserGrants or theirs IDs.
    /// </summary>
    [global::Android.Runtime.Register("com/obrevan/mobile/manager/CardManager", DoNotGenerateAcw = true)]
    public abstract class CardManager : global::Java.Lang.Object
    {
        /// <summary>
        /// As a const, the value is compiled into calling assemblies, which must be rebuilt if it
        /// changes.
        /// </summary>
        [global::Android.Runtime.Register ("ERROR_CODE__CARD_CAPACITY_EXCEEDED")]
        public const string ErrorCodeCardCapacityExceeded = (string) "CardCapacityExceeded";

        internal CardManager ()
        {
        }
    }
}
