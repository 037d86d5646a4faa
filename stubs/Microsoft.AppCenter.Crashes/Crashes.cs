// Stand-in of App Center Crashes for this machine: tracked errors are kept in memory, not sent.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params object[] attachments)
        {
            lock (Errors) Errors.Add(exception);
        }
    }
}
