/*
 * A profile picture control built on a Grid that passes its three bindable properties to elements
 * named in its XAML. Setting ImageSource or Text copies the value into the circular image or the
 * label. Setting Command gives it to the tap gesture recognizer and shows the edit overlay, so the
 * control is editable only while a command is bound.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileImageView : Grid
    {
        public static BindableProperty CommandProperty = BindableProperty.Create(
            propertyName: "Command",
            returnType: typeof(ICommand),
            declaringType: typeof(ProfileImageView),
            defaultValue: default(ICommand),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: CommandPropertyChanged);

        public static BindableProperty ImageSourceProperty = BindableProperty.Create(
            propertyName: "ImageSource",
            returnType: typeof(ImageSource),
            declaringType: typeof(ProfileImageView),
            defaultValue: default(ImageSource),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: ImageSourcePropertyChanged);

        public static BindableProperty TextProperty = BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(ProfileImageView),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: TextPropertyChanged);

        public ProfileImageView()
        {
            // This must run first, because it creates the named XAML elements (_editIcon, _label,
            // and the others) that the constructor and the change handlers use.
            InitializeComponent();

            // Adds an entry to the edit icon's string replacement map, keyed by the colour code
            // "#000000" with "#3bd8bf" as its value.
            _editIcon.ReplaceStringMap.Add("#000000", "#3bd8bf");
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        static void CommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = (ProfileImageView)bindable;
            // A null value fails this pattern match and only hides the overlay, so the recognizer
            // keeps whatever command it held before.
            if (newValue is ICommand command)
            {
                self._tapGestureRecognizer.Command = command;
                self._editOverlay.IsVisible = true;
            }
            else
            {
                self._editOverlay.IsVisible = false;
            }
        }

        static void ImageSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null source is ignored, so clearing the property leaves the previous image on
            // screen.
            if (newValue is ImageSource imageSource)
            {
                var self = (ProfileImageView)bindable;
                self._circleImageView.Source = imageSource;
            }
        }

        static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null value is ignored, so the label keeps its last text.
            if (newValue is string text)
            {
                var self = (ProfileImageView)bindable;
                self._label.Text = text;
            }
        }
    }
}
