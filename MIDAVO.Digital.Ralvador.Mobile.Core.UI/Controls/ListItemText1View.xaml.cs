/*
 * Code-behind for a compiled-XAML Grid list item that exposes its label and disclosure container.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListItemText1View : Grid
    {
        /// <summary>
        /// Loads the XAML, so the exposed elements are only usable after construction.
        /// </summary>
        public ListItemText1View() => InitializeComponent();

        public Label Text1 => _text1;

        public ContentView DisclosureFrame => _disclosureFrame;
    }
}
