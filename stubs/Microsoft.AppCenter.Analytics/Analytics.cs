// Stand-in of App Center Analytics for this machine: tracked events are kept in memory, not sent.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static List<(string name, IDictionary<string, string> properties)> Events { get; } = new List<(string, IDictionary<string, string>)>();

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            lock (Events) Events.Add((name, properties));
        }
    }
}
