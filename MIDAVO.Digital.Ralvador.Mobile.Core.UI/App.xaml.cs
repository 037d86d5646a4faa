/*
 * Application root class; its content and resources are declared in the paired XAML markup, which
 * is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI
{
    // ReSharper disable once RedundantExtendsListEntry
    // ReSharper disable once UnusedType.Global
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        #region Constructors

        public App ()
        {
            // Builds everything the compiled XAML declares for this application.
            InitializeComponent ();
        }

        #endregion Constructors
    }
}
