/*
 * Code-behind for a Xamarin.Forms view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.UserProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditUserProfileView : ContentView
    {
        public EditUserProfileView()
        {
            // Builds the controls declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
