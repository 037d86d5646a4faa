// Stand-in of the Android host's launcher for this machine: what the host reads from the app's
// manifest entries (the [Application] class, the main launcher activity) and the host's own
// actions on the Android stand-in (the home screen's intent, the up arrow, a tapped notification,
// a tapped checkable view).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace Launcher
{
    internal static class Host
    {
        public static bool IsApplication(Type type) => type.IsDefined(typeof(ApplicationAttribute), false);

        public static bool IsMainLauncher(Type type) => type.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true;

        /// <summary>The intent the home screen sends: action MAIN.</summary>
        public static Intent LauncherIntent(Type activity) =>
            new Intent(Application.Context, activity) { Action = "android.intent.action.MAIN" };

        /// <summary>The items of the activity's options menu as the app made it.</summary>
        public static IEnumerable<IMenuItem> MenuItems(Activity activity) => activity.OptionsMenu?.Items ?? Enumerable.Empty<IMenuItem>();

        /// <summary>The action bar's up arrow: an item with android.R.id.home.</summary>
        public static IMenuItem HomeItem() => new Menu().Add(0, Android.Resource.Id.Home, 0, "home");

        private static NotificationManager NotificationManager() =>
            Application.Context?.GetSystemService(Context.NotificationService) as NotificationManager;

        /// <summary>The posted notifications by id.</summary>
        public static IEnumerable<KeyValuePair<int, Notification>> Notifications() =>
            NotificationManager()?.Active ?? Enumerable.Empty<KeyValuePair<int, Notification>>();

        /// <summary>The user taps a notification: its content intent is sent; an auto-cancel one goes away.</summary>
        public static void TapNotification(int id, Notification notification)
        {
            if (notification.AutoCancel)
                NotificationManager().Cancel(id);
            if (notification.ContentIntent is { } intent)
                AndroidSystem.Send(intent);
        }

        /// <summary>The fragments the activity holds (an AndroidX FragmentActivity).</summary>
        public static IEnumerable<object> Fragments(Activity activity) =>
            (activity as FragmentActivity)?.SupportFragmentManager.Fragments ?? Enumerable.Empty<object>();

        /// <summary>A checkable view (check box, switch) changes its state when tapped; false if the view isn't one.</summary>
        public static bool Toggle(View view)
        {
            if (view is not CompoundButton button)
                return false;
            button.Checked = !button.Checked;
            return true;
        }
    }
}
