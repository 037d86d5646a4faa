/*
 * Forwards the page's appearing and disappearing events to its content, but only when that content
 * implements IDisplayTransition. In each case the base handler runs first, and then the content's
 * async transition hook is awaited.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleSettingsPage : ContentPage
    {
        public VehicleSettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because this is async void, the framework does not wait for the transition to finish
        /// before carrying on.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The as-cast yields null for content that does not implement the interface, so such
            // pages skip the hook.
            IDisplayTransition displayTransition = Content as IDisplayTransition;
            if (displayTransition != null)
            {
                await displayTransition.OnAppearingAsync();
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            IDisplayTransition displayTransition = Content as IDisplayTransition;
            if (displayTransition != null)
            {
                await displayTransition.OnDisappearingAsync();
            }
        }
    }
}
