// Stand-in of Xamarin.Essentials' Android platform part for this machine, on the Android
// stand-in: Platform follows the activities through the Application's lifecycle callbacks,
// MainThread is the thread that calls in, Connectivity is this machine's network, AppInfo's
// settings screen and Browser are recorded in LaunchLog. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public enum ActivityState
    {
        Created,
        Resumed,
        Paused,
        Destroyed,
        SaveInstanceState,
        Started,
        Stopped
    }

    public class ActivityStateChangedEventArgs : EventArgs
    {
        public ActivityStateChangedEventArgs(Activity activity, ActivityState state)
        {
            Activity = activity;
            State = state;
        }

        public Activity Activity { get; }
        public ActivityState State { get; }
    }

    public static class Platform
    {
        private static Application _application;

        public static event EventHandler<ActivityStateChangedEventArgs> ActivityStateChanged;

        /// <summary>The activity in front.</summary>
        public static Activity CurrentActivity => AndroidSystem.Current;

        public static void Init(Application application)
        {
            if (_application == application)
                return;
            _application = application;
            application.RegisterActivityLifecycleCallbacks(new Callbacks());
        }

        /// <summary>
        /// The arguments are ignored here; in Xamarin.Essentials this call passes Android's answers
        /// on to waiting Permissions.RequestAsync calls, while this stub's RequestAsync answers at
        /// once without it.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults)
        {
        }

        private class Callbacks : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            private static void Raise(Activity activity, ActivityState state) =>
                ActivityStateChanged?.Invoke(null, new ActivityStateChangedEventArgs(activity, state));

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Raise(activity, ActivityState.Created);
            public void OnActivityStarted(Activity activity) => Raise(activity, ActivityState.Started);
            public void OnActivityResumed(Activity activity) => Raise(activity, ActivityState.Resumed);
            public void OnActivityPaused(Activity activity) => Raise(activity, ActivityState.Paused);
            public void OnActivityStopped(Activity activity) => Raise(activity, ActivityState.Stopped);
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) => Raise(activity, ActivityState.SaveInstanceState);
            public void OnActivityDestroyed(Activity activity) => Raise(activity, ActivityState.Destroyed);
        }
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }

    public static class Connectivity
    {
        private static IEnumerable<NetworkInterface> Up => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);

        /// <summary>
        /// Internet when any non-loopback interface is up and Local otherwise, so never None,
        /// unlike Xamarin.Essentials, which reports None when there is no connection.
        /// </summary>
        public static NetworkAccess NetworkAccess => Up.Any() ? NetworkAccess.Internet : NetworkAccess.Local;

        /// <summary>
        /// Only WiFi or Ethernet, taken from the interface type; never Cellular or Bluetooth.
        /// </summary>
        public static IEnumerable<ConnectionProfile> ConnectionProfiles =>
            Up.Select(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionProfile.WiFi : ConnectionProfile.Ethernet).Distinct().ToList();
    }

    public static class AppInfo
    {
        public static void ShowSettingsUI() => LaunchLog.Add("settings: app");
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            LaunchLog.Add($"browser: {uri}");
            return Task.CompletedTask;
        }
    }
}
