/*
 * Forwards the page's appearing and disappearing events to its content when that content
 * implements IDisplayTransition. The base lifecycle call runs first, then the content's async
 * handler is awaited, so a content view without that interface gets no notification.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Vehicles
{
    using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
    using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
    using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Vehicles.Controls;
    using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car;
    using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehiclesPage : ContentPage
    {
        public VehiclesPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// As an async void override, the caller resumes at the first incomplete await, so the page
        /// can finish appearing before the content's work completes.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Notify lifecycle to content view
            if (this.Content is IDisplayTransition vm)
            {
                await vm.OnAppearingAsync();
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            // Notify lifecycle to content view
            if (this.Content is IDisplayTransition vm)
            {
                await vm.OnDisappearingAsync();
            }
        }
    }
}
