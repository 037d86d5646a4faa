/*
 * Shows information items as a list and builds each row in code through a template selector. Each
 * row shows the item title. The error-reports row also gets a switch, bound two-way to
 * EnableErrorReports on the InformationViewModel found among ancestor binding contexts. Appearing
 * and disappearing calls from the hosting page go to the view model in BindingContext, with
 * nothing done when it is some other type. A tapped row's item goes to the view model's
 * HandleItemSelection, and then the selection is cleared.
 */
using System.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Extensions;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Information;
using MIDAVO.Digital.Mobile.Core.Models.Information;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Information
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformationView : CollectionView, IDisplayTransition
    {
        private class InformationItemTemplateSelector : DataTemplateSelector
        {
            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                // A new template is built on every call and captures the item. A value that is not
                // an InformationItem becomes null here, and Create then returns an empty
                // ContentView.
                return new InformationItemTemplate(item as InformationItem);
            }
        }



        private class InformationItemTemplate : DataTemplate
        {
            public InformationItemTemplate(InformationItem item) : base(() => Create(item))
            {
            }


            private static View Create(InformationItem item)
            {
                if (item != null)
                {
                    var listItem = new ListItemText1View()
                    {
                        Text1 = { Text = item.Title }
                    };

                    // Only the error-reports row gets a switch in its disclosure area; all other
                    // rows show just the title.
                    if (item.Id == InformationItemId.ErrorReports)
                    {
                        var sw = new Switch();

                        sw
                            .Bind(
                                Switch.IsToggledProperty,
                                nameof(InformationViewModel.EnableErrorReports),
                                BindingMode.TwoWay,
                                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(InformationViewModel)));

                        // Besides the binding, this handler finds the view model through the
                        // parent binding contexts and writes the toggled value to it directly. If
                        // no InformationViewModel is found, nothing is written.
                        sw.Toggled += (sender, args) =>
                                      {
                                          if (sender is Switch s)
                                          {
                                              var vm = s.FindParentBindingContext<InformationViewModel>();
                                              if (vm != null)
                                                  vm.EnableErrorReports = args.Value;
                                          }
                                      };

                        listItem.DisclosureFrame.Content = sw;
                    }

                    return listItem;
                }

                return new ContentView();
            }
        }

        public InformationView()
        {
            InitializeComponent();

            ItemTemplate = new InformationItemTemplateSelector();
        }


        public async Task OnAppearingAsync()
        {
            if (BindingContext is InformationViewModel vm)
                await vm.OnViewAppearingAsync();
        }


        public async Task OnDisappearingAsync()
        {
            if (BindingContext is InformationViewModel vm)
                await vm.OnViewDisappearingAsync();
        }

        private void CollectionViewOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is InformationItem item && BindingContext is InformationViewModel viewModel)
                viewModel.HandleItemSelection(item);

            // Clearing the selection lets the same row be picked again. If the reset raises this
            // handler again, the empty selection yields null from FirstOrDefault and fails the
            // check above, so nothing is passed on.
            SelectedItem = null;
        }
    }
}
