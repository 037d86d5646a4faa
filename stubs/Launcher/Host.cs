// Stand-in of the Android host's launcher for this machine: the Android stand-in's members that
// the launcher reaches by name, all in this one place (the component attributes, back,
// background and foreground, alarms, pending intents, options menus, notifications, fragments,
// checkable views). A member the stand-in lacks is reported to the user as missing, not faked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;

namespace Launcher
{
    internal static class Host
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        /// <summary>A public property of the target, or null if there is none.</summary>
        public static object Get(object target, string name) =>
            target?.GetType().GetProperties(Members).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0)?.GetValue(target);

        /// <summary>Calls a public method (a static one when the target is a type).</summary>
        public static object Call(object target, string name, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var method = type.GetMethods(target is Type ? BindingFlags.Public | BindingFlags.Static : Members)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length)
                ?? throw new MissingMemberException($"the Android stand-in has no {type.Name}.{name} yet");
            return method.Invoke(target is Type ? null : target, args);
        }

        /// <summary>The attribute of the given full name on the type (as the manifest would list it).</summary>
        public static Attribute Attribute(Type type, string fullName) =>
            type.GetCustomAttributes(false).OfType<Attribute>().FirstOrDefault(a => a.GetType().FullName == fullName);

        public static bool IsApplication(Type type) => Attribute(type, "Android.App.ApplicationAttribute") != null;

        public static bool IsMainLauncher(Type type) => Get(Attribute(type, "Android.App.ActivityAttribute"), "MainLauncher") is true;

        /// <summary>The intent the home screen sends: action MAIN, category LAUNCHER (where intents have categories).</summary>
        public static Intent LauncherIntent(Type activity)
        {
            var intent = new Intent(Application.Context, activity) { Action = "android.intent.action.MAIN" };
            if (intent.GetType().GetMethod("AddCategory") != null)
                Call(intent, "AddCategory", "android.intent.category.LAUNCHER");
            return intent;
        }

        public static void Back() => Call(typeof(AndroidSystem), "Back");

        public static void Background() => Call(typeof(AndroidSystem), "Background");

        public static void Foreground() => Call(typeof(AndroidSystem), "Foreground");

        /// <summary>Lets the set alarms go off; the number that did.</summary>
        public static int FireAlarms() => (int)Call(typeof(AndroidSystem), "FireAlarms");

        /// <summary>The items of the activity's options menu as the app made it.</summary>
        public static IEnumerable<object> MenuItems(Activity activity) =>
            (Get(Get(activity, "OptionsMenu"), "Items") as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();

        public static int ItemId(object item) => (int)Get(item, "ItemId");

        /// <summary>The action bar's up arrow: an item with android.R.id.home.</summary>
        public static object HomeItem()
        {
            var home = (int)(typeof(Activity).Assembly.GetType("Android.Resource+Id")?.GetField("Home")?.GetValue(null)
                ?? throw new MissingMemberException("the Android stand-in has no Android.Resource.Id.Home yet"));
            var menu = Activator.CreateInstance(typeof(Activity).Assembly.GetType("Android.Views.Menu")
                ?? throw new MissingMemberException("the Android stand-in has no Android.Views.Menu yet"));
            return Call(menu, "Add", 0, home, 0, "home");
        }

        public static bool SelectMenuItem(Activity activity, object item) => (bool)Call(activity, "OnOptionsItemSelected", item);

        private static object NotificationManager() =>
            Application.Context == null || Application.Context.GetType().GetMethod("GetSystemService") == null
                ? null : Call(Application.Context, "GetSystemService", "notification");

        /// <summary>The posted notifications by id.</summary>
        public static IEnumerable<KeyValuePair<int, object>> Notifications() =>
            Get(NotificationManager(), "Active") is IDictionary active
                ? active.Keys.Cast<int>().Select(id => new KeyValuePair<int, object>(id, active[id])).ToList()
                : Enumerable.Empty<KeyValuePair<int, object>>();

        /// <summary>The user taps a notification: its content intent is sent; an auto-cancel one goes away.</summary>
        public static void TapNotification(int id, object notification)
        {
            if (Get(notification, "AutoCancel") is true)
                Call(NotificationManager(), "Cancel", id);
            if (Get(notification, "ContentIntent") is { } intent)
                Call(typeof(AndroidSystem), "Send", intent);
        }

        /// <summary>The fragments the activity holds (an AndroidX FragmentActivity).</summary>
        public static IEnumerable<object> Fragments(Activity activity) =>
            (Get(Get(activity, "SupportFragmentManager"), "Fragments") as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();

        /// <summary>A checkable view (check box, switch) changes its state when tapped; false if the view isn't one.</summary>
        public static bool Toggle(View view)
        {
            var property = view.GetType().GetProperty("Checked", Members);
            if (property?.PropertyType != typeof(bool) || !property.CanWrite)
                return false;
            property.SetValue(view, !(bool)property.GetValue(view));
            return true;
        }

        public static bool IsEditText(View view)
        {
            for (var t = view.GetType(); t != null; t = t.BaseType)
                if (t.Name == "EditText")
                    return true;
            return false;
        }
    }
}
