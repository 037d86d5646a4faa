/*
 * Compiled XAML page that forwards its appear and disappear events to its content view, if that
 * view implements IDisplayTransition, so the content can run its own async transitions.
 */
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Permissions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermissionsPage : Xamarin.Forms.ContentPage
    {
        public PermissionsPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The base handler runs first; content without IDisplayTransition gets no call.
            if (Content is Infrastructure.IDisplayTransition transition)
                await transition.OnAppearingAsync();
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            // Mirrors the appearing path for leaving the page.
            if (Content is Infrastructure.IDisplayTransition transition)
                await transition.OnDisappearingAsync();
        }
    }
}
