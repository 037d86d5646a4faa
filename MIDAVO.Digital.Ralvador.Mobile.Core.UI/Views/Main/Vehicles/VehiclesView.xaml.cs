/*
 * A grouped CollectionView that relays lifecycle calls from its hosting page to a
 * VehiclesViewModel binding context and hands tapped car items to it. Item and group-header
 * templates come from selectors set in the constructor. Selection is cleared after each change, so
 * no item stays highlighted.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Vehicles
{
    using System.Linq;
    using System.Threading.Tasks;
    using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
    using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
    using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car;
    using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles;
    using Xamarin.Forms;
    using Vehicles = MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Vehicles.Controls;

    public partial class VehiclesView : CollectionView, IDisplayTransition
    {
        public VehiclesView()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, so these selectors replace any templates set in
            // XAML.
            this.ItemTemplate = new Vehicles.CarListItemView.TemplateSelector();
            this.GroupHeaderTemplate = new SectionHeaderView.TemplateSelector();
        }

        public async Task OnAppearingAsync()
        {
            // Does nothing when the binding context is null or another type.
            if (this.BindingContext is VehiclesViewModel vm)
            {
                await vm.OnViewAppearingAsync();
            }
        }

        public async Task OnDisappearingAsync()
        {
            if (this.BindingContext is VehiclesViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }
        }

        /// <summary>
        /// Only the first selected CarSelectionItemModel is used. Clearing SelectedItem afterwards
        /// can raise this handler again with an empty selection; the type check then fails, so that
        /// pass only clears.
        /// </summary>
        private async void OnVehicleSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is CarSelectionItemModel model)
            {
                if (this.BindingContext is VehiclesViewModel vm)
                {
                    await vm.SelectVehicleAsync(model);
                }
            }

            // Keep the item not selected
            this.SelectedItem = null;
        }
    }
}
