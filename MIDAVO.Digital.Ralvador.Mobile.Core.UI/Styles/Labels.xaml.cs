/*
 * Backs a build-time-compiled XAML resource dictionary whose constructor fills it from its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Labels : ResourceDictionary
    {
        public Labels()
        {
            // Without this call, the dictionary would hold none of its markup's resources.
            InitializeComponent();
        }
    }
}
