/*
 * Passes the page's appearing and disappearing events on to its content when that content
 * implements IDisplayTransition. The base call runs first, and then the content's async handler is
 * awaited inside an async void override.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.UserProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : ContentPage
    {
        public UserProfilePage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (Content is IDisplayTransition transition)
                await transition.OnAppearingAsync();
        }


        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            if (Content is IDisplayTransition transition)
                await transition.OnDisappearingAsync();
        }
    }
}
