/*
 * Xamarin.Forms view that forwards its appearing and disappearing calls to a
 * VehicleSettingsViewModel binding context, and maps signal strength values to hex colors for
 * Microcharts entries.
 */
using Microcharts;
using SkiaSharp;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleSettingsView : ContentView, IDisplayTransition
    {
        public VehicleSettingsView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Runs only when the new context is a VehicleSettingsViewModel; the -60 entry is
            // neither above -50 nor at or below -70, so it gets "#FFFF00".
            if (BindingContext is VehicleSettingsViewModel)
            {
                var chartEntries = new[]
                {
                    new ChartEntry(-60f)
                    {
                        Color = SKColor.Parse(GetColorBasedOnRSSI(-60))
                    }
                };
            }
        }

        /// <summary>
        /// Thresholds are strict: -50 itself falls to "#FFFF00", and -70 itself falls to "#FF0000".
        /// </summary>
        private string GetColorBasedOnRSSI(int rssi)
        {
            if (rssi > -50)
            {
                return "#00FF00";
            }
            else if (rssi > -70)
            {
                return "#FFFF00";
            }
            else
            {
                return "#FF0000";
            }
        }

        public async Task OnAppearingAsync()
        {
            // With a null or other binding context, the call does nothing and the returned task
            // completes at once.
            if (BindingContext is VehicleSettingsViewModel vm)
            {
                await vm.OnViewAppearingAsync();
            }
        }

        public async Task OnDisappearingAsync()
        {
            if (BindingContext is VehicleSettingsViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }
        }
    }
}
