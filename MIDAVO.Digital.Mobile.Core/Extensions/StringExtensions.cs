using System;

namespace MIDAVO.Digital.Mobile.Core.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Extension for simple usage of Contains(,StringComparison.CurrentCultureIgnoreCase)
        /// </summary>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // A null source returns false, since the lifted comparison with null is false; a null
            // toCheck makes IndexOf throw.
            return source?.IndexOf(toCheck, comp) >= 0;
        }
    }
}
