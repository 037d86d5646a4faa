/*
 * Forwards the page's appearing and disappearing to its Content when that content implements
 * IDisplayTransition, so the view learns of both.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Location
{
    /// <summary>Hosts the LocationView; tells it when the page appears and disappears.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationPage : ContentPage
    {
        public LocationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// async void: the framework does not wait for the awaited call, which finishes after
        /// OnAppearing has returned.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Content of any other type receives no notice.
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
