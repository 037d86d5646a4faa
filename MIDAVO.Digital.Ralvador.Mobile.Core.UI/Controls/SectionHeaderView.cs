using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    /// <summary>The header of a list section: the section's name in the caption style.</summary>
    public class SectionHeaderView : ContentView
    {
        public SectionHeaderView()
        {
            Padding = new Thickness(16, 16, 16, 4);
            Content = Text;
            Text.SetDynamicResource(StyleProperty, "RalvadorLabelCaption");
        }

        public Label Text { get; } = new Label { VerticalTextAlignment = TextAlignment.End };

        /// <summary>A header per section; the section's ToString() is its name.</summary>
        public class TemplateSelector : DataTemplateSelector
        {
            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                return new DataTemplate(() => new SectionHeaderView { Text = { Text = item?.ToString() } });
            }
        }
    }
}
