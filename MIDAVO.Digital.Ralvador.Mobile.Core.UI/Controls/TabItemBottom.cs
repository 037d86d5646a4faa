/*
 * A bottom tab item whose content is a single centred Image, with bindable properties that push
 * their values into that image as they change. IconImageSource sets the image's source, and
 * IconSize sets both its width and its height. UnselectedIconColor is only stored here, for other
 * code to read. TabItemTop derives from this class and reuses the protected Icon.
 */
using Sharpnado.Presentation.Forms.CustomViews.Tabs;
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    /// <summary>
    /// A bottom tab showing an icon of IconSize; a renderer tints it with SelectedTabColor when
    /// selected, else with UnselectedIconColor.
    /// </summary>
    public class TabItemBottom : TabItem
    {
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(
            nameof(IconImageSource), typeof(ImageSource), typeof(TabItemBottom), null,
            propertyChanged: (b, o, n) => ((TabItemBottom)b).Icon.Source = (ImageSource)n);

        public static readonly BindableProperty UnselectedIconColorProperty = BindableProperty.Create(
            nameof(UnselectedIconColor), typeof(Color), typeof(TabItemBottom), Color.Default);

        /// <summary>
        /// The default of 24 matches the image's starting size, because the callback runs only when
        /// the value changes; setting 24 on a new tab leaves the size requests as they are.
        /// </summary>
        public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(
            nameof(IconSize), typeof(double), typeof(TabItemBottom), 24d,
            propertyChanged: (b, o, n) => ((TabItemBottom)b).Icon.HeightRequest = ((TabItemBottom)b).Icon.WidthRequest = (double)n);

        /// <summary>
        /// Protected so a subclass can place the same image in its own layout.
        /// </summary>
        protected readonly Image Icon = new Image { HeightRequest = 24, WidthRequest = 24, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };

        public TabItemBottom()
        {
            Content = Icon;
        }

        public ImageSource IconImageSource
        {
            get => (ImageSource)GetValue(IconImageSourceProperty);
            set => SetValue(IconImageSourceProperty, value);
        }

        public Color UnselectedIconColor
        {
            get => (Color)GetValue(UnselectedIconColorProperty);
            set => SetValue(UnselectedIconColorProperty, value);
        }

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }
    }
}
