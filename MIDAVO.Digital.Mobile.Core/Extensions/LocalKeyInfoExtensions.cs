using System.Collections.Generic;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Extensions
{
    public static class LocalKeyInfoExtensions
    {
        /// <summary>
        /// The stored key for the box; of several keys with the same box id, for example an
        /// expired key and a renewed one, the one valid longest. Null when none matches.
        /// </summary>
        public static LocalKeyInfo ForBox(this IEnumerable<LocalKeyInfo> keys, string boxId)
        {
            return keys.Where(x => x.BoxId == boxId).OrderByDescending(x => x.ValidBefore).FirstOrDefault();
        }
    }
}
