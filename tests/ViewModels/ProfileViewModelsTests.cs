/*
 * Tests the password change and profile edit view models on a logged-in VmApp. Fields are
 * validated before anything is sent, backend errors come back as dialogs, and a saved profile
 * reaches the session, the database and navigation. Dialogs are read from the static DialogLog,
 * which also lets a test answer a dialog a command waits on.
 */
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.UserProfile;
using Ralvador.Tests.Service;
using Xunit;

namespace Ralvador.Tests.ViewModels;

[Collection("Device")]
public class ProfileViewModelsTests
{
    [Fact]
    public async Task Change_password_checks_the_fields_then_changes_it()
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        vm.App.Backend.Reply("PUT users/password", null);
        var change = vm.Get<ChangePasswordViewModel>();

        // The confirmation differs from the new password, so the command shows the no-match
        // message and sends no request.
        change.Password = "old";
        change.NewPassword = "new-1";
        change.NewPasswordConfirmation = "new-2";
        await change.ChangePasswordCommand.ExecuteAsync(null);
        Assert.Equal(Strings.ValidationNewPasswordNoMatch, Assert.Single(DialogLog.All).Message);
        Assert.Empty(vm.App.Backend.Sent("PUT users/password"));

        change.NewPasswordConfirmation = "new-1";
        // Started without awaiting, because the command waits on its success dialog; the test
        // answers Ok and only then awaits it.
        var done = change.ChangePasswordCommand.ExecuteAsync(null);
        await VmApp.Until(() => DialogLog.Answer(Strings.Ok));
        await done;
        Assert.Single(vm.App.Backend.Sent("PUT users/password"));
        Assert.Equal(Strings.PasswordChangedSuccess, DialogLog.All.Last().Message);
    }

    [Fact]
    public async Task Change_password_with_a_weak_password_says_so()
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        // The backend refuses with passwordTooWeak, which appears as the strength message.
        vm.App.Backend.Reply("PUT users/password", null, "passwordTooWeak");
        var change = vm.Get<ChangePasswordViewModel>();
        change.Password = "old";
        change.NewPassword = change.NewPasswordConfirmation = "1";

        await change.ChangePasswordCommand.ExecuteAsync(null);

        Assert.Equal(Strings.ValidationPasswordStrength, Assert.Single(DialogLog.All).Message);
    }

    [Fact]
    public async Task Edit_profile_saves_the_changed_user_and_goes_back()
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        // The reply echoes the user that was sent, so what ends up stored is what the view model
        // sent.
        vm.App.Backend.Answer("PUT users/" + TestApp.ObjectId, body => (Newtonsoft.Json.JsonConvert.DeserializeObject<UserModel>(body), null, System.Net.HttpStatusCode.OK));
        var edit = vm.Get<EditUserProfileViewModel>();
        Assert.Equal("Ada", edit.FirstName);

        edit.LastName = "Lovelace";
        edit.City = "London";
        await edit.SaveCommand.ExecuteAsync(null);

        // The saved user reaches the session and the database, and the page is popped.
        Assert.Equal("Lovelace", vm.App.Session.Session.User.LastName);
        Assert.Equal("London", vm.App.Database.GetUser().City);
        Assert.Equal(new[] { "Pop" }, vm.Navigation);
    }

    [Fact]
    public async Task Edit_profile_without_a_last_name_saves_nothing()
    {
        using var vm = await new VmApp().LoggedIn(TestApp.Car(11));
        var edit = vm.Get<EditUserProfileViewModel>();

        // This user has no last name, so saving stops with a toast, sends no PUT and does not
        // navigate.
        await edit.SaveCommand.ExecuteAsync(null);

        Assert.Single(DialogLog.All, x => x.Kind == "Toast");
        Assert.DoesNotContain(vm.App.Backend.AllSent(), x => x.Key.StartsWith("PUT users/"));
        Assert.Empty(vm.Navigation);
    }
}
