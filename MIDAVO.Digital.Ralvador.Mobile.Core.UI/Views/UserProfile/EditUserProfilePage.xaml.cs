/*
 * Content page whose layout lives entirely in its paired XAML, compiled at build time; the code
 * side only constructs it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.UserProfile
{
    // ReSharper disable once RedundantExtendsListEntry
    // ReSharper disable once UnusedType.Global
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditUserProfilePage : ContentPage
    {
        #region Constructors

        public EditUserProfilePage ()
        {
            // Creates the controls and bindings declared in that XAML.
            InitializeComponent ();
        }

        #endregion Constructors
    }
}
