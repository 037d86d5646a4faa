/*
 * Forwards the page's appearing and disappearing events to its content, awaiting the content's
 * async transition hooks when it implements IDisplayTransition and otherwise doing only the base
 * work.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Users
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsersPage : ContentPage
    {
        public UsersPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Content is tested on every call, so a view assigned to Content later still gets its
            // transitions.
            if (Content is IDisplayTransition displayTransition)
            {
                await displayTransition.OnAppearingAsync();
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            if (Content is IDisplayTransition displayTransition)
            {
                await displayTransition.OnDisappearingAsync();
            }
        }
    }
}
