// Stand-in of Xamarin.Essentials' DeviceInfo and MainThread for this machine: the device is this
// machine (OS version read from it), a physical device unless set otherwise; the app's main
// thread is the caller's, with the Android stand-in's main thread context. Only the members the app calls.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum DeviceType
    {
        Unknown,
        Physical,
        Virtual
    }

    public static class DeviceInfo
    {
        public static string VersionString { get; set; } = Environment.OSVersion.Version.ToString();

        public static DeviceType DeviceType { get; set; } = DeviceType.Physical;
        public static Version Version => Environment.OSVersion.Version;
        public static string Model => global::Android.OS.Build.Model;
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => global::Android.App.AndroidSystem.RunOnMainThread(action);

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            Task task = null;
            BeginInvokeOnMainThread(() => task = funcTask());
            return task;
        }
    }
}
