/*
 * Hosts the vehicle screen and forwards the page's appearing and disappearing events to its
 * content when that content implements IDisplayTransition. The base handler runs first, then the
 * content's asynchronous handler is awaited.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Vehicle
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehiclePage
    {
        public VehiclePage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Content of any other type gets no forwarding, so the page still shows a plain view.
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
