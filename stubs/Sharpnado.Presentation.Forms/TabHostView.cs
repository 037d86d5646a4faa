// Stand-in of the Sharpnado.Presentation.Forms package for this machine, written from the app's calls.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Sharpnado.Presentation.Forms.CustomViews.Tabs
{
    /// <summary>
    /// Only Fixed exists here; the package also has a scrollable tab type.
    /// </summary>
    public enum TabType
    {
        Fixed,
    }

    /// <summary>A tab of a TabHostView; the host sets IsSelected when its SelectedIndex points at it.</summary>
    public abstract class TabItem : ContentView
    {
        public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(
            nameof(SelectedTabColor), typeof(Color), typeof(TabItem), Color.Default);

        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            nameof(IsSelected), typeof(bool), typeof(TabItem), false);

        /// <summary>
        /// This stub never reads SelectedTabColor, so setting it does not change how a selected tab
        /// looks.
        /// </summary>
        public Color SelectedTabColor
        {
            get => (Color)GetValue(SelectedTabColorProperty);
            set => SetValue(SelectedTabColorProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }
    }

    /// <summary>
    /// A row of tabs. Tapping a tab sets SelectedIndex (bind it to the content switcher); each tab's
    /// IsSelected follows SelectedIndex.
    /// </summary>
    [ContentProperty(nameof(Tabs))]
    public class TabHostView : ContentView
    {
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
            nameof(SelectedIndex), typeof(int), typeof(TabHostView), -1, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((TabHostView)b).UpdateSelection());

        public static readonly BindableProperty TabTypeProperty = BindableProperty.Create(
            nameof(TabType), typeof(TabType), typeof(TabHostView), TabType.Fixed);

        /// <summary>
        /// IsSegmented and SegmentedHasSeparator are only stored here and change nothing on screen,
        /// unlike the package, which draws the tabs as a segmented control with an optional
        /// separator.
        /// </summary>
        public static readonly BindableProperty IsSegmentedProperty = BindableProperty.Create(
            nameof(IsSegmented), typeof(bool), typeof(TabHostView), false);

        public static readonly BindableProperty SegmentedHasSeparatorProperty = BindableProperty.Create(
            nameof(SegmentedHasSeparator), typeof(bool), typeof(TabHostView), false);

        private readonly StackLayout _row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };

        public TabHostView()
        {
            Tabs.CollectionChanged += OnTabsChanged;
            Content = _row;
        }

        public ObservableCollection<TabItem> Tabs { get; } = new ObservableCollection<TabItem>();

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public TabType TabType
        {
            get => (TabType)GetValue(TabTypeProperty);
            set => SetValue(TabTypeProperty, value);
        }

        public bool IsSegmented
        {
            get => (bool)GetValue(IsSegmentedProperty);
            set => SetValue(IsSegmentedProperty, value);
        }

        public bool SegmentedHasSeparator
        {
            get => (bool)GetValue(SegmentedHasSeparatorProperty);
            set => SetValue(SegmentedHasSeparatorProperty, value);
        }

        private void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (TabItem tab in e.NewItems ?? new TabItem[0])
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, a) => SelectedIndex = Tabs.IndexOf(tab);
                tab.GestureRecognizers.Add(tap);
                tab.HorizontalOptions = LayoutOptions.FillAndExpand;
            }

            _row.Children.Clear();
            foreach (var tab in Tabs)
                _row.Children.Add(tab);

            UpdateSelection();
        }

        private void UpdateSelection()
        {
            for (int i = 0; i < Tabs.Count; i++)
                Tabs[i].IsSelected = i == SelectedIndex;
        }
    }
}
