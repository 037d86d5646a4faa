/*
 * Grid view that shows users in a collection view and passes its appearing and disappearing
 * transitions on to a UsersViewModel set as its binding context.
 */
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Users.Controls;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Users;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Users
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsersView : Grid, IDisplayTransition
    {
        public UsersView()
        {
            InitializeComponent();
            
            // Assigned after InitializeComponent because _collectionView, declared in the XAML, is
            // only created by that call.
            _collectionView.ItemTemplate = new UserListItemView.TemplateSelector();
        }

        public async Task OnAppearingAsync()
        {
            // If the BindingContext is null or any other type, the method does nothing and returns
            // an already completed task.
            if (BindingContext is UsersViewModel vm)
            {
                await vm.OnViewAppearingAsync();
            }
        }
        
        public async Task OnDisappearingAsync()
        {
            if (BindingContext is UsersViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }
        }
    }
}
