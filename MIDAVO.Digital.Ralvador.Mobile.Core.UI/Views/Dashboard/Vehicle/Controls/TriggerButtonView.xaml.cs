/*
 * Exposes the named parts of a compiled-XAML trigger button view (its shadow container, its
 * button, and its enabled and disabled icons) so owning code can style or wire them directly.
 */
using Sharpnado.Shades;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Vehicle.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriggerButtonView : ContentView
    {
        public TriggerButtonView()
        {
            InitializeComponent();
        }

        public Shadows Shadows => _shadows;

        public Button Button => _button;

        public Image ImageIconEnabled => _iconEnabled;

        public Image ImageIconDisabled => _iconDisabled;
    }
}
