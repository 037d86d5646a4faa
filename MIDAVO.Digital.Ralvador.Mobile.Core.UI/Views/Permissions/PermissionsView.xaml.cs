/*
 * Code-behind for a compiled XAML permissions page that passes its appearing and disappearing
 * transitions to the bound view model, awaiting each one so callers can await them in turn.
 */
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Permissions
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PermissionsView : IDisplayTransition
	{
		public PermissionsView()
		{
			InitializeComponent();
		}
		
		public async Task OnAppearingAsync()
		{
			// A null binding context, or one of any other type, makes this method complete without
			// doing anything; the disappearing handler below follows the same rule.
			if (BindingContext is PermissionsViewModel vm)
			{
				await vm.OnViewAppearingAsync();
			}
		}
		
		public async Task OnDisappearingAsync()
		{
			if (BindingContext is PermissionsViewModel vm)
			{
				await vm.OnViewDisappearingAsync();
			}
		}
	}
}
