/*
 * Hosts the firmware update screen as a XAML-compiled grid and passes its appearing and
 * disappearing transitions on to a bound FirmwareUpdateViewModel.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Firmware
{
    using System;
    using System.Threading.Tasks;

    using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
    using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Firmware;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirmwareUpdateView : Grid, IDisplayTransition
    {
        #region Constructors

        public FirmwareUpdateView()
        {
            InitializeComponent();
        }

        #endregion

        #region IDisplayTransition

        /// <inheritdoc />
        public async Task OnAppearingAsync()
        {
            // Only a FirmwareUpdateViewModel binding context is notified, so a null or other
            // context lets this task finish without doing anything.
            if (this.BindingContext is FirmwareUpdateViewModel vm)
            {
                await vm.OnViewAppearingAsync();
            }
        }

        /// <inheritdoc />
        public async Task OnDisappearingAsync()
        {
            // Uses the same type check as appearing, so both transitions reach the same bound view
            // model.
            if (this.BindingContext is FirmwareUpdateViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }
        }

        #endregion
    }
}
