// Stand-in of Xamarin.Essentials for this machine: what the app hands to other apps (a shared
// text, an opened map; e-mails, calls and SMS through the Plugin.Messaging stand-in) is recorded
// in LaunchLog, where a launcher can print it. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>What the app handed over to other apps, in order, one line each.</summary>
    public static class LaunchLog
    {
        private static readonly List<string> Items = new List<string>();

        public static event Action<string> Launched;

        public static IReadOnlyList<string> All
        {
            get { lock (Items) return Items.ToList(); }
        }

        public static void Add(string entry)
        {
            lock (Items) Items.Add(entry);
            Launched?.Invoke(entry);
        }

        public static void Clear()
        {
            lock (Items) Items.Clear();
        }
    }

    public class ShareTextRequest
    {
        public ShareTextRequest(string text, string title)
        {
            Text = text;
            Title = title;
        }

        public string Text { get; set; }
        public string Title { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            LaunchLog.Add($"share: {request.Title}: {request.Text}");
            return Task.CompletedTask;
        }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public enum NavigationMode
    {
        None,
        Default,
        Bicycling,
        Driving,
        Transit,
        Walking
    }

    public class MapLaunchOptions
    {
        public string Name { get; set; }
        public NavigationMode NavigationMode { get; set; }
    }

    public static class Map
    {
        public static Task OpenAsync(Location location, MapLaunchOptions options)
        {
            LaunchLog.Add($"map: {location.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture)},{location.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture)} {options?.Name} ({options?.NavigationMode})");
            return Task.CompletedTask;
        }
    }
}
