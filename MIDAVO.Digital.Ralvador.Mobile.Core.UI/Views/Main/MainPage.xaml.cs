/*
 * Main XAML page whose code-behind hands an optional MainViewModel to the generic
 * ViewModelContentPage base and then loads the compiled XAML layout.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Common;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ViewModelContentPage<MainViewModel>
    {
        /// <summary>
        /// Takes no view model, so the base class's parameterless constructor runs implicitly.
        /// </summary>
        public MainPage ()
        {
            InitializeComponent ();
        }

        public MainPage(MainViewModel viewModel) 
            : base(viewModel)
        {
            // The view model reaches the base constructor before InitializeComponent builds the
            // compiled XAML controls.
            InitializeComponent();
        }
    }
}
