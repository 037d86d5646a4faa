/*
 * A profile screen laid out as a StackLayout: it fits its list with a template selector and passes
 * its appearing and disappearing events to a UserProfileViewModel when one is bound.
 */
using System.Threading.Tasks;

using Xamarin.Forms;

using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using static MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls.ListItemText2View;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.UserProfile;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.UserProfile
{
    public partial class UserProfileView : StackLayout, IDisplayTransition
    {
        public UserProfileView()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates _collectionView.
            _collectionView.ItemTemplate = new TemplateSelector();
        }

        public async Task OnAppearingAsync()
        {
            // A null or differently typed BindingContext makes this a no-op.
            if (BindingContext is UserProfileViewModel vm)
            {
                await vm.OnViewAppearingAsync();
            }
        }

        public async Task OnDisappearingAsync()
        {
            if (BindingContext is UserProfileViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }
        }
    }
}
