/*
 * A Grid-based control with bindable properties for an image, a placeholder image, a text and a
 * font size. Each property change runs a static callback that casts the bindable object back to
 * this control and copies the new value onto a named child (_image, _imagePlaceholder or _label)
 * created by InitializeComponent. Values flow one way, from property to child, so reading a child
 * never updates the property. The callbacks dereference those children, so they depend on the
 * constructor having run first.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CircleImageView : Grid
    {

        /// <summary>
        /// The default, default(string), is null in an ImageSource slot, so _image starts with
        /// whatever its XAML gives it until a real source is set.
        /// </summary>
        public static BindableProperty SourceProperty = BindableProperty.Create(
           propertyName: "Source",
           returnType: typeof(ImageSource),
           declaringType: typeof(CircleImageView),
           defaultValue: default(string),
           defaultBindingMode: BindingMode.OneWay,
           propertyChanged: SourcePropertyChanged);

        /// <summary>
        /// Drives _imagePlaceholder, a separate child from _image, so a placeholder and the main
        /// image can both hold sources at the same time.
        /// </summary>
        public static BindableProperty PlaceholderSourceProperty = BindableProperty.Create(
           propertyName: "PlaceholderSource",
           returnType: typeof(ImageSource),
           declaringType: typeof(CircleImageView),
           defaultValue: default(string),
           defaultBindingMode: BindingMode.OneWay,
           propertyChanged: PlaceholderSourcePropertyChanged);

        public static BindableProperty PlaceholderSvgProperty = BindableProperty.Create(
           propertyName: "PlaceholderSvg",
           returnType: typeof(string),
           declaringType: typeof(CircleImageView),
           defaultValue: default(string),
           defaultBindingMode: BindingMode.OneWay,
           propertyChanged: PlaceholderSvgPropertyChanged);


        /// <summary>
        /// The string.Empty default is never pushed to _label, so the label keeps its XAML text
        /// until Text is set to a different value.
        /// </summary>
        public static BindableProperty TextProperty = BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(CircleImageView),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: TextPropertyChanged);

        /// <summary>
        /// The 16 default is never pushed to _label, since property-changed callbacks run only on a
        /// change. Until another value is set, the label keeps the size from its RalvadorLabelBody1
        /// style.
        /// </summary>
        public static BindableProperty FontSizeProperty = BindableProperty.Create(
            propertyName: "FontSize",
            returnType: typeof(double),
            declaringType: typeof(CircleImageView),
            defaultValue: 16d,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: FontSizePropertyChanged);

        /// <summary>
        /// InitializeComponent creates _image, _imagePlaceholder and _label. Any property callback
        /// that ran before it would find those children unset.
        /// </summary>
        public CircleImageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting this goes through SetValue, so an assignment that leaves the value unchanged
        /// does not reach SourcePropertyChanged, and nothing is copied to _image.
        /// </summary>
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public ImageSource PlaceholderSource
        {
            get { return (ImageSource)GetValue(PlaceholderSourceProperty); }
            set { SetValue(PlaceholderSourceProperty, value); }
        }
        public string PlaceholderSvg
        {
            get { return (string)GetValue(PlaceholderSvgProperty); }
            set { SetValue(PlaceholderSvgProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        #region Binding Changed Handling

        /// <summary>
        /// The type check also rejects null. For example, Source = ImageSource.FromFile("a.png")
        /// sets _image.Source, but a later Source = null fails the check and the previous image
        /// stays on _image.
        /// </summary>
        private static void SourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is ImageSource)
            {
                var imageSourceView = (CircleImageView)bindable;
                imageSourceView._image.Source = (ImageSource)newValue;
            }
        }

        /// <summary>
        /// Follows the same null rule as SourcePropertyChanged, so clearing PlaceholderSource
        /// leaves the last placeholder on _imagePlaceholder.
        /// </summary>
        private static void PlaceholderSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is ImageSource)
            {
                var imageSourceView = (CircleImageView)bindable;
                imageSourceView._imagePlaceholder.Source = (ImageSource)newValue;
            }
        }                 

        private static void PlaceholderSvgPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is string)
            {
                var imageSourceView = (CircleImageView)bindable;
            }
        }

        /// <summary>
        /// A null Text fails the string check, so the label keeps its previous text rather than
        /// being cleared.
        /// </summary>
        private static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is string)
            {
                var imageSourceView = (CircleImageView)bindable;
                imageSourceView._label.Text = (string)newValue;
            }
        }

        /// <summary>
        /// The value written here overrides the size the label takes from its style for as long as
        /// the label exists.
        /// </summary>
        private static void FontSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is double)
            {
                var imageSourceView = (CircleImageView)bindable;
                imageSourceView._label.FontSize = (double)newValue;
            }
        }

        #endregion
    }
}
