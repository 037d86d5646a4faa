/*
 * Tests where login leads: to main when every permission is granted, to the permissions screen
 * when location is denied, and to onboarding when the backend is unreachable. LogIn scripts the
 * user and car replies, raises the login view's appearing and waits for the first navigation.
 */
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;
using Xamarin.Essentials;
using Xunit;

namespace Ralvador.Tests.ViewModels;

[Collection("Device")]
public class LoginViewModelTests
{
    private static async Task<VmApp> LogIn(VmApp vm)
    {
        vm.App.Backend.Reply("GET users/oid/" + Service.TestApp.ObjectId, Service.TestApp.User());
        vm.App.Backend.Reply("GET users/7/cars", new[] { Service.TestApp.Car(11) });
        vm.Get<LoginViewModel>().ViewAppeared();
        await VmApp.Until(() => vm.Navigation.Count > 0);
        return vm;
    }

    [Fact]
    public async Task Login_goes_to_main_when_every_permission_is_granted()
    {
        using var vm = await LogIn(new VmApp());
        Assert.Equal(new[] { "MainViewModel" }, vm.Navigation);
    }

    [Fact]
    public async Task Login_without_location_permission_asks_for_permissions_and_continue_asks_then_goes_to_main()
    {
        // Permission status is static, so it is set back in finally for the tests that follow.
        Permissions.SetStatus<Permissions.LocationWhenInUse>(PermissionStatus.Denied);
        try
        {
            using var vm = await LogIn(new VmApp());
            Assert.Equal(new[] { "PermissionsViewModel" }, vm.Navigation);

            var permissions = vm.Get<PermissionsViewModel>();
            // Continue asks for permissions twice and then goes to main. Skip adds a second
            // navigation to main without asking again.
            await permissions.ContinueCommand.ExecuteAsync(null);
            Assert.Equal(2, vm.PermissionRequests);
            await permissions.SkipCommand.ExecuteAsync(null);
            Assert.Equal(new[] { "PermissionsViewModel", "MainViewModel", "MainViewModel" }, vm.Navigation);
            Assert.Equal(2, vm.PermissionRequests);
        }
        finally
        {
            Permissions.SetStatus<Permissions.LocationWhenInUse>(PermissionStatus.Granted);
        }
    }

    [Fact]
    public async Task Failed_login_goes_back_to_onboarding()
    {
        using var vm = new VmApp();
        // With the backend offline the login fails and onboarding is shown.
        vm.App.Backend.Offline = true;
        vm.Get<LoginViewModel>().ViewAppeared();
        await VmApp.Until(() => vm.Navigation.Count > 0);
        Assert.Equal(new[] { "OnboardingViewModel" }, vm.Navigation);
    }
}
