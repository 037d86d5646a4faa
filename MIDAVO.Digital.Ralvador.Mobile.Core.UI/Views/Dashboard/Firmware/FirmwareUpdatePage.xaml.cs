/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Firmware
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirmwareUpdatePage : ContentPage
    {
        public FirmwareUpdatePage()
        {
            // Builds the XAML-declared elements, so named elements stay null until this call.
            InitializeComponent();
        }
    }
}
