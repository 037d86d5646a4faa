/*
 * Extends the bottom tab with a label under the icon by replacing Content with a vertical stack of
 * the inherited Icon and a centred label. Label and LabelSize are pushed straight into that label.
 * The label's colour is recomputed by UpdateColors whenever the unselected colour, the selection
 * or SelectedTabColor changes. The icon's size and source still come from the base class.
 */
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    /// <summary>A top tab: an icon over a label, both in SelectedTabColor when selected, else in their unselected colours.</summary>
    public class TabItemTop : TabItemBottom
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(
            nameof(Label), typeof(string), typeof(TabItemTop), null,
            propertyChanged: (b, o, n) => ((TabItemTop)b)._label.Text = (string)n);

        public static readonly BindableProperty UnselectedLabelColorProperty = BindableProperty.Create(
            nameof(UnselectedLabelColor), typeof(Color), typeof(TabItemTop), Color.Default,
            propertyChanged: (b, o, n) => ((TabItemTop)b).UpdateColors());

        public static readonly BindableProperty LabelSizeProperty = BindableProperty.Create(
            nameof(LabelSize), typeof(double), typeof(TabItemTop), 12d,
            propertyChanged: (b, o, n) => ((TabItemTop)b)._label.FontSize = (double)n);

        private readonly Label _label = new Label { HorizontalTextAlignment = TextAlignment.Center };

        public TabItemTop()
        {
            // The base constructor runs first and sets Icon as Content; this replaces it with the
            // stack holding the same Icon.
            Content = new StackLayout { Spacing = 2, VerticalOptions = LayoutOptions.Center, Children = { Icon, _label } };
            // IsSelected and SelectedTabColor are base properties without a callback here, so the
            // general PropertyChanged event is watched for their names.
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(IsSelected) || e.PropertyName == nameof(SelectedTabColor))
                    UpdateColors();
            };
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public Color UnselectedLabelColor
        {
            get => (Color)GetValue(UnselectedLabelColorProperty);
            set => SetValue(UnselectedLabelColorProperty, value);
        }

        public double LabelSize
        {
            get => (double)GetValue(LabelSizeProperty);
            set => SetValue(LabelSizeProperty, value);
        }

        private void UpdateColors()
        {
            // Nothing calls this from the constructor, so the label keeps the Label default colour
            // until one of the watched properties changes, e.g. until the tab is first selected or
            // UnselectedLabelColor is set.
            _label.TextColor = IsSelected ? SelectedTabColor : UnselectedLabelColor;
        }
    }
}
