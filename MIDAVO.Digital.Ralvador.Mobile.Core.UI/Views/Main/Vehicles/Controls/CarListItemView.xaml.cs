/*
 * Builds the row view for a vehicle list. The selector returns one shared template, and that
 * template's factory creates a CarListItemView and binds its labels, image and two icons by
 * property name to each item's binding context.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Vehicles.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarListItemView : Grid
    {
        public class TemplateSelector : DataTemplateSelector
        {
            /// <summary>
            /// Created once per selector, so every item gets this same template instance, whatever
            /// the item is.
            /// </summary>
            private readonly DataTemplate _dataTemplate = new BindingTemplate();

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                return _dataTemplate;
            }
        }

        public class BindingTemplate : DataTemplate
        {
            public BindingTemplate() : base(Create)
            { }

            /// <summary>
            /// Runs once for each row. The paths are plain strings, so a misspelt or renamed item
            /// property leaves that control at its default value.
            /// </summary>
            private static View Create()
            {
                var view = new CarListItemView();
                view._nameLabel.SetBinding(Label.TextProperty, "MainLine");
                view._descriptionLabel.SetBinding(Label.TextProperty, "SubLine");
                view._licensePlateLabel.SetBinding(Label.TextProperty, "LicensePlate");
                view._vehicleImage.SetBinding(CircleImageView.SourceProperty, "ImageUrl");
                // IsVisibleProperty is the one Grid inherits from VisualElement, and it applies to
                // each icon control.
                view._digitalKeyOkIcon.SetBinding(IsVisibleProperty, "ShowDigitalKeyOk");
                view._digitalKeyWarningIcon.SetBinding(IsVisibleProperty, "ShowDigitalKeyWarning");
                return view;
            }
        }

        public CarListItemView()
        {
            InitializeComponent();
        }
    }
}
