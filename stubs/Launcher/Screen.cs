// Stand-in of the Android host's launcher for this machine: what the user would see, as text.
// The front activity and its views (ids named by the app's Resource.Id), the Forms page it hosts
// with its visible elements and list items (each item made from the list's own template, as a
// renderer would), the options menu, open dialogs, new toasts, the notifications and what the
// app newly handed to other apps. What is printed is also what `tap` and `type` can reach.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Xamarin.Essentials;
using Xamarin.Forms;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;
using AViewStates = Android.Views.ViewStates;

namespace Launcher
{
    /// <summary>Something on the screen: a view, a Forms element, a list item or a notification.</summary>
    internal sealed class Target
    {
        public object Node;
        public string Id, Text, Hint;
    }

    /// <summary>A list item without a template, or a notification.</summary>
    internal sealed record ItemNode(ItemsView Owner, object Item);

    internal sealed record NotificationNode(int Id, Notification Notification);

    internal sealed class Screen
    {
        private readonly Dictionary<int, string> _ids = new Dictionary<int, string>();
        private readonly Dictionary<ItemsView, Dictionary<object, Xamarin.Forms.View>> _itemViews = new Dictionary<ItemsView, Dictionary<object, Xamarin.Forms.View>>();
        private int _dialogsSeen, _launchesSeen, _othersSeen;

        // The frame being rendered.
        private StringBuilder _text;
        private List<Target> _targets;
        private Dictionary<Element, ItemNode> _roots;
        private int _dialogCount, _launchCount, _otherCount;

        public Screen(Assembly app)
        {
            var designer = app.GetCustomAttribute<ResourceDesignerAttribute>();
            var ids = designer == null ? null : app.GetType(designer.FullName)?.GetNestedType("Id");
            foreach (var field in ids?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? Array.Empty<FieldInfo>())
                _ids.TryAdd((int)field.GetValue(null), field.Name);
        }

        /// <summary>The item roots of the last frame: the view made for a list item, and its item.</summary>
        public IReadOnlyDictionary<Element, ItemNode> Roots => _roots;

        /// <summary>The name of an id in the app's Resource.Id, or null.</summary>
        public string IdName(int id) => _ids.TryGetValue(id, out var name) ? name : null;

        /// <summary>Prints the screen once it has stopped changing (at most a few seconds).</summary>
        public void Show()
        {
            string last = null;
            int quiet = 0;
            var until = DateTime.UtcNow.AddSeconds(5);
            while (quiet < 2 && DateTime.UtcNow < until)
            {
                Thread.Sleep(150);
                var now = TryRender();
                quiet = now != null && now == last ? quiet + 1 : 0;
                last = now;
            }
            Console.Write(last ?? Render());
            _dialogsSeen = _dialogCount;
            _launchesSeen = _launchCount;
            _othersSeen = _otherCount;
        }

        /// <summary>
        /// What the user sees that matches the key: by id first, then by text (or hint), then by
        /// a part of the text, then by its kind (the first Switch).
        /// </summary>
        public Target Find(string key, Func<Target, bool> accept)
        {
            if (TryRender() == null)
                Render();
            var targets = _targets.Where(accept).ToList();
            bool Is(string s) => string.Equals(s?.Trim(), key, StringComparison.OrdinalIgnoreCase);
            bool Has(string s) => s?.Contains(key, StringComparison.OrdinalIgnoreCase) == true;
            return targets.FirstOrDefault(t => t.Id == key)
                ?? targets.FirstOrDefault(t => Is(t.Text) || Is(t.Hint))
                ?? targets.FirstOrDefault(t => Has(t.Text) || Has(t.Hint))
                ?? targets.FirstOrDefault(t => t.Node.GetType().Name == key);
        }

        /// <summary>A frame, or null while the app is changing what is read.</summary>
        private string TryRender()
        {
            try
            {
                return Render();
            }
            catch (Exception e) when (e is InvalidOperationException || e is ArgumentException || e is NullReferenceException)
            {
                return null;
            }
        }

        private string Render()
        {
            _text = new StringBuilder();
            _targets = new List<Target>();
            _roots = new Dictionary<Element, ItemNode>();
            var activity = AndroidSystem.Current;
            if (activity == null)
            {
                Line(0, "(home screen: the app shows no activity)");
            }
            else
            {
                Line(0, $"== {activity.GetType().Name}{Quote(activity.Title)} ==" + (activity.IsResumed ? "" : " (in the background)"));
                AddView(activity.Content, 1);
                var menu = Host.MenuItems(activity).Select(i => $"{Id(IdName(i.ItemId))}{Quote(i.Title)}".Trim()).ToList();
                if (menu.Count > 0)
                    Line(1, "menu: " + string.Join(", ", menu));
                if (FindPage(activity) is { } page)
                {
                    Line(1, $"-- Forms page {page.GetType().Name}{Quote(page.Title)} --");
                    foreach (var child in page.LogicalChildren.ToList())
                        AddElement(child, 2);
                }
            }

            var dialogs = DialogLog.All;
            _dialogCount = dialogs.Count;
            foreach (var dialog in DialogLog.Pending.Where(d => d.Kind != "Toast"))
                Line(0, "dialog: " + dialog);
            if (DialogLog.Loading != null)
                Line(0, "loading: " + DialogLog.Loading);
            // Toasts are printed only in frames rendered before the next Show, because Show moves
            // _dialogsSeen past every dialog logged so far. On Android a toast stays on screen for
            // a set duration instead.
            foreach (var toast in dialogs.Skip(Math.Min(_dialogsSeen, dialogs.Count)).Where(d => d.Kind == "Toast"))
                Line(0, "toast: " + toast.Message + string.Concat(toast.Buttons.Select(b => $" <{b}>")));
            foreach (var (id, notification) in Host.Notifications())
            {
                var (title, text) = (notification.Title, notification.Text);
                Line(0, $"notification {id}: {title}: {text}");
                _targets.Add(new Target { Node = new NotificationNode(id, notification), Text = title, Hint = text });
            }
            var launches = LaunchLog.All;
            _launchCount = launches.Count;
            foreach (var launch in launches.Skip(Math.Min(_launchesSeen, launches.Count)))
                Line(0, "opened: " + launch);
            lock (AndroidSystem.OtherApps)
            {
                _otherCount = AndroidSystem.OtherApps.Count;
                foreach (var other in AndroidSystem.OtherApps.Skip(Math.Min(_othersSeen, _otherCount)))
                    Line(0, "opened: " + other);
            }
            return _text.ToString();
        }

        private void Line(int depth, string text) => _text.Append(' ', depth * 2).AppendLine(text);

        private static string Quote(string text) => text == null ? "" : $" \"{text}\"";

        private static string Id(string id) => id == null ? "" : " #" + id;

        private void AddView(AView view, int depth)
        {
            var id = IdName(view.Id);
            var text = view is TextView textView ? textView.Text : (view as Toolbar)?.Title;
            var hint = (view as TextView)?.Hint;
            var shown = id != null || !string.IsNullOrEmpty(text) || view is EditText;
            var line = $"{view.GetType().Name}{Id(id)}{Quote(text)}";
            if (view.Visibility != AViewStates.Visible)
            {
                if (shown)
                    Line(depth, $"{line} [{view.Visibility.ToString().ToLowerInvariant()}]");
                return;
            }
            if (shown)
            {
                if (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(hint))
                    line += $" (hint \"{hint}\")";
                if (view is CompoundButton { Checked: var on })
                    line += on ? " [on]" : " [off]";
                if (view is Android.Gms.Maps.MapView map)
                    line += string.Concat(map.Map.Markers.Select(m => FormattableString.Invariant($" [pin {m.Position.Latitude},{m.Position.Longitude}{Quote(m.Title)}]")));
                Line(depth, line + (view.Enabled ? "" : " [disabled]"));
                _targets.Add(new Target { Node = view, Id = id, Text = text, Hint = hint });
            }
            if (view is AViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    AddView(group.GetChildAt(i), shown ? depth + 1 : depth);
        }

        /// <summary>
        /// The Forms page the activity hosts: held by one of its fragments or views (the host of
        /// a page made with CreateSupportFragment), else by the activity itself.
        /// </summary>
        private static Page FindPage(Activity activity)
        {
            var holders = Host.Fragments(activity).Concat(Views(activity.Content)).Append(activity);
            return holders.Select(PageOf).FirstOrDefault(p => p != null);
        }

        private static IEnumerable<AView> Views(AView view)
        {
            yield return view;
            if (view is AViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Views(group.GetChildAt(i)))
                        yield return child;
        }

        private static Page PageOf(object holder)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            for (var type = holder.GetType(); type != null && type.Assembly != typeof(object).Assembly; type = type.BaseType)
            {
                foreach (var field in type.GetFields(all | BindingFlags.DeclaredOnly).Where(f => typeof(Page).IsAssignableFrom(f.FieldType)))
                    if (field.GetValue(holder) is Page page)
                        return page;
                foreach (var property in type.GetProperties(all | BindingFlags.DeclaredOnly).Where(p => typeof(Page).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0 && p.GetMethod != null))
                    if (property.GetValue(holder) is Page page)
                        return page;
            }
            return null;
        }

        private void AddElement(Element element, int depth)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            string text = null, hint = null, flags = "";
            var shown = true;
            switch (element)
            {
                case Label label:
                    text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    shown = !string.IsNullOrEmpty(text);
                    break;
                case Xamarin.Forms.Button button:
                    text = button.Text;
                    break;
                case InputView input:
                    // A password entry prints one asterisk per character of its text. On Android
                    // the field masks each character with a dot, so the length matches but not the
                    // mask character.
                    text = input is Entry entry && entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : input.Text;
                    hint = input.Placeholder;
                    if (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(hint))
                        flags += $" (placeholder \"{hint}\")";
                    break;
                case Xamarin.Forms.Switch toggle:
                    flags += toggle.IsToggled ? " [on]" : " [off]";
                    break;
                case Xamarin.Forms.CheckBox check:
                    flags += check.IsChecked ? " [on]" : " [off]";
                    break;
                case Slider slider:
                    flags += $" [{slider.Value}]";
                    break;
                case Picker picker:
                    text = picker.SelectedItem?.ToString();
                    hint = picker.Title;
                    break;
                case ActivityIndicator indicator:
                    shown = indicator.IsRunning;
                    flags += " [busy]";
                    break;
                case ItemsView items:
                    AddItems(items, depth);
                    return;
                case SwipeItem swipeItem:
                    text = swipeItem.Text;
                    break;
                case SwipeItemView:
                    break;
                case Image image:
                    text = (image.Source as FileImageSource)?.File ?? (image.Source as UriImageSource)?.Uri?.ToString();
                    shown = Taps(image).Any() || image.Parent is Xamarin.Forms.View holder && Taps(holder).Any()
                        || image.InputTransparent && image.Opacity > 0; // an icon on a button
                    break;
                default:
                    shown = false;
                    break;
            }
            var id = element.StyleId ?? element.AutomationId;
            if (shown)
            {
                if (element is Xamarin.Forms.View view && Taps(view).Any())
                    flags += " [tap]";
                if (element is VisualElement enabled && !enabled.IsEnabled)
                    flags += " [disabled]";
                Line(depth, $"{element.GetType().Name}{Id(id)}{Quote(text)}{flags}");
                _targets.Add(new Target { Node = element, Id = id, Text = text, Hint = hint });
            }
            foreach (var child in element.LogicalChildren.ToList())
                AddElement(child, shown ? depth + 1 : depth);
            // What a swipe uncovers (as the delete item of a list row), shown beside the content.
            if (element is SwipeView swipe)
                foreach (var item in new[] { swipe.LeftItems, swipe.RightItems, swipe.TopItems, swipe.BottomItems }.SelectMany(i => i).OfType<Element>())
                    AddElement(item, depth);
        }

        public static IEnumerable<TapGestureRecognizer> Taps(Xamarin.Forms.View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>();

        /// <summary>A list: its header, its items (in groups with their headers), or its empty view; its footer.</summary>
        private void AddItems(ItemsView list, int depth)
        {
            Line(depth, $"{list.GetType().Name}{Id(list.StyleId ?? list.AutomationId)}");
            var old = _itemViews.TryGetValue(list, out var made) ? made : new Dictionary<object, Xamarin.Forms.View>();
            var now = new Dictionary<object, Xamarin.Forms.View>();
            var structured = list as StructuredItemsView;
            AddDecoration(structured?.Header, depth + 1);
            var count = 0;
            // Every item in ItemsSource is printed, and each keeps one view made for it across
            // frames through _itemViews. Android's CollectionView renderer recycles views and
            // makes them only for the items on screen.
            foreach (var entry in (list.ItemsSource ?? Array.Empty<object>()).Cast<object>().ToList())
            {
                if (list is GroupableItemsView grouped && grouped.IsGrouped)
                {
                    AddItem(list, entry, grouped.GroupHeaderTemplate, false, depth + 1, old, now);
                    foreach (var item in ((IEnumerable)entry).Cast<object>().ToList())
                        count += AddItem(list, item, list.ItemTemplate, true, depth + 1, old, now);
                }
                else
                {
                    count += AddItem(list, entry, list.ItemTemplate, true, depth + 1, old, now);
                }
            }
            if (count == 0)
                AddDecoration(list.EmptyView, depth + 1);
            AddDecoration(structured?.Footer, depth + 1);
            _itemViews[list] = now;
        }

        private void AddDecoration(object decoration, int depth)
        {
            if (decoration is Element element)
                AddElement(element, depth);
            else if (decoration is string text)
                Line(depth, text);
        }

        private int AddItem(ItemsView list, object item, DataTemplate template, bool selectable, int depth,
            Dictionary<object, Xamarin.Forms.View> old, Dictionary<object, Xamarin.Forms.View> now)
        {
            if (item == null)
                return 0;
            if (!now.TryGetValue(item, out var view) && !old.TryGetValue(item, out view))
                view = Make(list, item, template);
            now[item] = view;
            var selected = selectable && list is SelectableItemsView selection
                && (Equals(selection.SelectedItem, item) || selection.SelectedItems?.Contains(item) == true);
            if (view == null)
            {
                Line(depth, $"- {item}{(selected ? " [selected]" : "")}");
                if (selectable)
                    _targets.Add(new Target { Node = new ItemNode(list, item), Text = item.ToString() });
                return 1;
            }
            Line(depth, selected ? "- [selected]" : "-");
            if (selectable)
                _roots[view] = new ItemNode(list, item);
            AddElement(view, depth + 1);
            return 1;
        }

        /// <summary>The view a list shows for an item: its template's content, bound to the item, inside the list.</summary>
        private static Xamarin.Forms.View Make(ItemsView list, object item, DataTemplate template)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, list);
            var content = template?.CreateContent();
            var view = content as Xamarin.Forms.View ?? (content as ViewCell)?.View;
            if (view == null)
                return null;
            view.Parent = list;
            view.BindingContext = item;
            return view;
        }
    }
}
