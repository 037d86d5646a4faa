// Stand-in of Plugin.Settings (Xam.Plugins.Settings) for this machine: the app's key/value
// settings, kept as the device would keep them, in a file (settings.json beside the program,
// or the path in FilePath). Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new SettingsFile();
    }

    public class SettingsFile : ISettings
    {
        private static readonly object SyncRoot = new object();

        public static string FilePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "settings.json");

        public bool GetValueOrDefault(string key, bool defaultValue) =>
            Read(key) is string s ? bool.Parse(s) : defaultValue;

        public int GetValueOrDefault(string key, int defaultValue) =>
            Read(key) is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;

        public bool AddOrUpdateValue(string key, bool value) => Write(key, value.ToString());

        public bool AddOrUpdateValue(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));

        private static string Read(string key)
        {
            lock (SyncRoot)
            {
                return Load().TryGetValue(key, out var value) ? value : null;
            }
        }

        private static bool Write(string key, string value)
        {
            lock (SyncRoot)
            {
                var values = Load();
                values[key] = value;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
                return true;
            }
        }

        private static Dictionary<string, string> Load() => File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string>();
    }
}

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        bool GetValueOrDefault(string key, bool defaultValue);
        int GetValueOrDefault(string key, int defaultValue);
        bool AddOrUpdateValue(string key, bool value);
        bool AddOrUpdateValue(string key, int value);
    }
}
