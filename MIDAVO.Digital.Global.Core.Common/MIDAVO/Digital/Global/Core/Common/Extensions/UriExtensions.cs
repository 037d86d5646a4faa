/*
 * Joins path segments onto a URI so that exactly one slash separates each segment.
 */
using System;
using System.Linq;
using System.Web;

namespace MIDAVO.Digital.Global.Core.Common.Extensions
{
    public static class UriExtensions
    {
        public static Uri Append(this Uri uri, params string[] paths)
        {
            // For example, a base ending "v2/" with segments "/users" and "7" gives
            // ".../v2/users/7": trailing slashes are trimmed before each join and leading slashes
            // from each segment.
            return new Uri(paths.Aggregate(uri.AbsoluteUri, (current, path) => current.TrimEnd('/') + "/" + path.TrimStart('/')));
        }
    }
}
