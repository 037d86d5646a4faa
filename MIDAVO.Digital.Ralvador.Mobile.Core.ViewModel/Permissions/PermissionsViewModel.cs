using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using Essentials = Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions
{
    /// <summary>
    /// Shown after sign-in when a permission that LoginViewModel checks is missing: Continue asks
    /// for notifications, location while in use and Bluetooth, then opens the main screen
    /// whatever the answers; Skip opens it without asking.
    /// </summary>
    public partial class PermissionsViewModel : ViewModel
    {
        private readonly IPermissionService _permissionService;

        public PermissionsViewModel(IPermissionService permissionService)
        {
            _permissionService = permissionService;
        }

        public string Icon => "ic_permissions";

        public string TextCaption => Strings.permissions_caption;

        public string TextDescription => Strings.permissions_description;

        public string TextContinue => Strings.permissions_continue;

        public string TextSkip => Strings.permissions_skip;

        [RelayCommand]
        public async Task ContinueAsync()
        {
            await _permissionService.RequestNotificationPermissionsAsync();
            await Essentials.Permissions.RequestAsync<Essentials.Permissions.LocationWhenInUse>();
            await _permissionService.RequestBlePermissionsAsync();
            await NavigationManager.NavigateToAsync<MainViewModel>();
        }

        [RelayCommand]
        public async Task SkipAsync()
        {
            await NavigationManager.NavigateToAsync<MainViewModel>();
        }
    }
}
