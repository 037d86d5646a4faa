// Stand-in of the Android host's launcher for this machine: the user's commands, each done
// through the stand-ins' own mechanics (a view's click, a Forms button's or tap gesture's
// command, a list's selection, the activity's menu and back handling, the dialog log, the push
// channel, the host's activity start, background and alarms).
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using AView = Android.Views.View;

namespace Launcher
{
    internal sealed class Commands
    {
        public const string Help = "commands: screen, tap <id or text>, type <id> <text>, menu <item>, back, answer <button>, "
            + "start <Activity> [<link>], push <json>, background, foreground, alarm, wait <ms>, quit";

        private readonly Assembly _app;
        private readonly Screen _screen;

        public Commands(Assembly app, Screen screen)
        {
            _app = app;
            _screen = screen;
        }

        public static void Say(string text) => Console.WriteLine("! " + text);

        /// <summary>Runs one command line; false when the user quits.</summary>
        public bool Run(string line)
        {
            var (verb, rest) = Split(line);
            switch (verb)
            {
                case "screen": break;
                case "tap": Tap(rest); break;
                case "type": TypeText(rest); break;
                case "menu": Menu(rest); break;
                case "back": AndroidSystem.Back(); break;
                case "answer":
                    if (!DialogLog.Answer(rest))
                        Say($"no open dialog has the button \"{rest}\"");
                    break;
                case "start": Start(rest); break;
                case "push": Push(rest); break;
                case "background": AndroidSystem.Background(); break;
                case "foreground": AndroidSystem.Foreground(); break;
                case "alarm": Say($"{AndroidSystem.FireAlarms()} alarm(s) went off"); break;
                case "wait": Thread.Sleep(int.Parse(rest)); break;
                case "quit": return false;
                default:
                    Say(Help);
                    return true;
            }
            _screen.Show();
            return true;
        }

        /// <summary>The first word (or a quoted part) and the rest.</summary>
        private static (string, string) Split(string text)
        {
            text = text.Trim();
            if (text.StartsWith('"') && text.IndexOf('"', 1) is var end && end > 0)
                return (text.Substring(1, end - 1), text.Substring(end + 1).Trim());
            var space = text.IndexOf(' ');
            return space < 0 ? (text, "") : (text.Substring(0, space), text.Substring(space + 1).Trim());
        }

        private void Tap(string key)
        {
            var target = _screen.Find(key, _ => true);
            switch (target?.Node)
            {
                case null:
                    Say($"nothing on the screen shows \"{key}\"");
                    break;
                case AView view:
                    TapView(view);
                    break;
                case Element element:
                    TapElement(element);
                    break;
                case ItemNode item:
                    Select(item);
                    break;
                case NotificationNode notification:
                    Host.TapNotification(notification.Id, notification.Notification);
                    break;
            }
        }

        /// <summary>The tap goes to the view, or to the nearest one around it that takes clicks.</summary>
        private static void TapView(AView view)
        {
            for (var v = view; v != null; v = v.Parent)
            {
                if (!v.Enabled)
                {
                    Say("it is disabled");
                    return;
                }
                var toggled = Host.Toggle(v);
                if (v.PerformClick() || toggled)
                    return;
            }
            Say("nothing happens");
        }

        /// <summary>The tap goes to the element, or to the nearest one around it that takes taps (a list item selects it).</summary>
        private void TapElement(Element element)
        {
            // An icon that lets taps through: the tap goes to the button under it.
            if (element is Xamarin.Forms.View { InputTransparent: true } icon && icon.Parent is Layout<Xamarin.Forms.View> layout
                && layout.Children.TakeWhile(c => c != icon).LastOrDefault(c => c is Xamarin.Forms.Button) is { } below)
                element = below;
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is VisualElement visual && !visual.IsEnabled)
                {
                    Say("it is disabled");
                    return;
                }
                switch (e)
                {
                    case Xamarin.Forms.Button button:
                        button.SendClicked();
                        return;
                    case Xamarin.Forms.ImageButton imageButton:
                        imageButton.SendClicked();
                        return;
                    case Xamarin.Forms.Switch toggle:
                        toggle.IsToggled = !toggle.IsToggled;
                        return;
                    case Xamarin.Forms.CheckBox check:
                        check.IsChecked = !check.IsChecked;
                        return;
                    case ISwipeItem swipeItem:
                        swipeItem.OnInvoked();
                        return;
                }
                if (e is Xamarin.Forms.View view && Screen.Taps(view).ToList() is { Count: > 0 } taps)
                {
                    taps.ForEach(t => t.SendTapped(view));
                    return;
                }
                if (_screen.Roots.TryGetValue(e, out var item))
                {
                    Select(item);
                    return;
                }
            }
            Say("nothing happens");
        }

        private static void Select(ItemNode node)
        {
            if (node.Owner is SelectableItemsView list && list.SelectionMode == SelectionMode.Single)
                list.SelectedItem = node.Item;
            else
                Say("nothing happens");
        }

        private void TypeText(string rest)
        {
            var (key, text) = Split(rest);
            var target = _screen.Find(key, t => t.Node is EditText || t.Node is InputView);
            if (target?.Node is TextView editText)
                editText.Text = text;
            else if (target?.Node is InputView input)
                input.Text = text;
            else
                Say($"no text field \"{key}\" on the screen");
        }

        private void Menu(string key)
        {
            var activity = AndroidSystem.Current;
            var items = activity == null ? Enumerable.Empty<IMenuItem>() : Host.MenuItems(activity).ToList();
            var item = items.FirstOrDefault(i => _screen.IdName(i.ItemId) == key)
                ?? items.FirstOrDefault(i => string.Equals(i.Title, key, StringComparison.OrdinalIgnoreCase))
                ?? (activity != null && (key == "home" || key == "up") ? Host.HomeItem() : null);
            if (item == null)
                Say($"the menu has no \"{key}\"");
            else
                activity.OnOptionsItemSelected(item);
        }

        /// <summary>As `am start -n` (or `am startservice -n`) does: the activity (or service) class named, by its name or full name, with a link as its data (`-d`) if one follows.</summary>
        private void Start(string rest)
        {
            var (name, link) = Split(rest);
            var type = _app.GetTypes().FirstOrDefault(t => (typeof(Activity).IsAssignableFrom(t) || typeof(Service).IsAssignableFrom(t)) && !t.IsAbstract
                && (string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase) || t.FullName == name));
            if (type == null)
                Say($"the app has no activity or service \"{name}\"");
            else if (typeof(Service).IsAssignableFrom(type))
                Android.App.Application.Context.StartService(new Intent(Android.App.Application.Context, type));
            else
                AndroidSystem.StartActivity(new Intent(Android.App.Application.Context, type) { Data = link.Length > 0 ? Android.Net.Uri.Parse(link) : null });
        }

        /// <summary>A push message arrives: the JSON object's fields are its data (strings as they are, other values as JSON).</summary>
        private static void Push(string json)
        {
            using var document = JsonDocument.Parse(json);
            var data = document.RootElement.EnumerateObject().ToDictionary(p => p.Name,
                p => (object)(p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText()));
            ((FirebasePushNotification)CrossFirebasePushNotification.Current).Deliver(data);
        }
    }
}
