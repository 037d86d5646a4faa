/*
 * Shows a vehicle's detail items in a collection view, choosing each item's template by its
 * runtime type. It passes its appearing and disappearing to the bound VehicleDetailsViewModel,
 * when one is bound, and sends a selected item to that view model before clearing the selection.
 */
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.VehicleDetails;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.VehicleDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleDetailsView : Grid, IDisplayTransition
    {
        public VehicleDetailsView()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates the named _collectionView
            // element.
            _collectionView.ItemTemplate = new TemplateSelector();
        }

        // Methods -------------------------------------------------------------

        public async Task OnAppearingAsync()
        {
            if (BindingContext is VehicleDetailsViewModel vm)
            {
                await vm.OnViewAppearingAsync();
            }
        }

        public async Task OnDisappearingAsync()
        {
            if (BindingContext is VehicleDetailsViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }
        }

        async void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedItem to null below raises this handler again with an empty
            // selection, which this check skips.
            if (e.CurrentSelection.FirstOrDefault() is ListItemBase listItem &&
                BindingContext is VehicleDetailsViewModel vm)
            {
                await vm.OnItemSelected(listItem);
            }

            // Clearing the selection lets the same item be tapped again. It runs only after the
            // view model has handled the item.
            _collectionView.SelectedItem = null;
        }

        // Inner Types ---------------------------------------------------------

        class TemplateSelector : DataTemplateSelector
        {
            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                DataTemplate result = null;

                // Only these two item types get a template; any other item gets null.
                if (item is ListItemText2 text2Item)
                {
                    result = new ListItemText2View.Template(text2Item);
                }
                else if (item is ListItemText2Image text2ImageItem)
                {
                    result = new ListItemText2ImageView.Template(text2ImageItem);
                }

                return result;
            }
        }
    }
}
