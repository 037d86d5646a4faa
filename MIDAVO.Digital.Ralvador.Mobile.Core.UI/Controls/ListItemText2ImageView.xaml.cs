/*
 * Builds a list row with a circular image and two labels, filled from a ListItemText2Image. The
 * nested Template wraps this in a DataTemplate, and a null model gets an empty placeholder view.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListItemText2ImageView : Grid
    {
        public ListItemText2ImageView()
        {
            // Must run first, because it creates the _image, _text1 and _text2 controls that the
            // properties below return.
            InitializeComponent();
        }

        public CircleImageView Image => _image;
        public Label Text1 => _text1;
        public Label Text2 => _text2;

        public class Template : DataTemplate
        {
            /// <summary>
            /// The lambda captures this one model, so every view the template creates shows the
            /// same item.
            /// </summary>
            public Template(ListItemText2Image? model)
                : base(() => Create(model))
            {
            }

            public static View Create(ListItemText2Image? model)
            {
                if (model != null)
                {
                    // These initializers set properties on the existing controls returned by the
                    // getter-only properties, rather than replacing those controls.
                    return new ListItemText2ImageView
                    {
                        Image = {Source = model.Image},
                        Text1 = {Text = model.Text1},
                        Text2 = {Text = model.Text2},
                    };
                }
                else
                {
                    // Gives an empty view for a null model.
                    return new ContentView();
                }
            }
        }
    }
}
