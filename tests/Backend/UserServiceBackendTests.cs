/*
 * These tests run the user service against a backend started anew for each test with
 * LiveBackend.Start, which is disposed asynchronously when the test ends. They cover creating and
 * updating a profile with a picture, changing the password, push and key registrations with
 * account deletion, and exchanging the id token. Every service call returns a result wrapper:
 * Model holds the value, Message the server's text, and Source where the value came from.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Global.Core.Common;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using Ralvador.Tests.Service;
using Xunit;

namespace Ralvador.Tests.Backend;

public class UserServiceBackendTests
{
    [Fact]
    public async Task A_created_user_is_updated_with_a_picture_and_read_back()
    {
        await using var live = await LiveBackend.Start();
        var users = live.App.UserService;
        // The tuple comparison checks the first name and the e-mail address in a single assertion.
        var created = (await users.CreateUser("new-oid", "Eva", "Roth", "eva@example.org")).Model;
        Assert.Equal(("Eva", "eva@example.org"), (created.FirstName, created.EmailAddress));

        created.FirstName = "Evi";
        // UpdateUser takes the changed model together with the picture bytes, and the model it
        // returns must already carry the new first name.
        Assert.Equal("Evi", (await users.UpdateUser(created, new byte[] { 0xFF, 0xD8 })).Model.FirstName);
        var read = await users.GetUser("new-oid");
        // Source is checked along with the name, so the new name must be reported as read from the
        // server.
        Assert.Equal((DataSources.Server, "Evi"), (read.Source, read.Model.FirstName));
        // A plain HttpClient fetches the returned image URL, so the test passes only if the
        // uploaded bytes are served back unchanged.
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, await new HttpClient().GetByteArrayAsync(read.Model.ImageUrl));
    }

    [Fact]
    public async Task Password_change_needs_the_current_password()
    {
        await using var live = await LiveBackend.Start();
        var users = live.App.UserService;
        Assert.True((await users.ChangePassword(1001, "Start-1234", "Next-1")).Model);
        // After the first change the current password is "Next-1", so repeating the change with
        // "Start-1234" must fail and return the server's message.
        var again = await users.ChangePassword(1001, "Start-1234", "Next-2");
        Assert.Equal((false, "The current password is wrong."), (again.Model, again.Message));
    }

    [Fact]
    public async Task A_deleted_account_is_gone_with_its_registrations()
    {
        await using var live = await LiveBackend.Start();
        var users = live.App.UserService;
        Assert.True((await users.RegisterForPushNotifications(TestApp.ObjectId, "fcm-token", PushNotificationReceiverType.RalvadorAndroid)).Model);
        var key = new LocalKeyInfo(DateTimeOffset.Now, "grant-1", "C3-06-48-D5", null, null, null);
        Assert.True((await users.UpdateKeyInfo(1001, "install-1", new[] { key })).Model);
        Assert.True((await users.DeleteKeyInfo(1001, "install-1")).Model);

        Assert.True((await users.DeleteUserAsync(TestApp.ObjectId)).Model);
        // A second app pointed at the same backend does the lookup, so the not-found message has
        // to come from the server.
        using var fresh = new TestApp(backendUri: live.App.ApiManagementBaseUri);
        Assert.Equal($"User with object id {TestApp.ObjectId} not found.", (await fresh.UserService.GetUser(TestApp.ObjectId)).Message);
    }

    [Fact]
    public async Task The_id_token_is_exchanged_for_an_access_token_and_a_forged_one_is_refused()
    {
        await using var live = await LiveBackend.Start();
        // TokenUrl is static and is set before the manager is built, so it stays set for any later
        // code in the same process.
        ObrevanTokenExchangeManager.TokenUrl = live.App.ObrevanTokenUrl;
        var idToken = (await live.App.UserService.AcquireIdToken("alex.berger@example.com")).Model;

        var manager = new ObrevanTokenExchangeManager();
        Assert.NotEmpty(await manager.ExchangeTokenAsync(idToken, CancellationToken.None));
        // An id token with one character appended must yield null rather than an access token or
        // an exception.
        Assert.Null(await manager.ExchangeTokenAsync(idToken + "x", CancellationToken.None));
        // An unknown e-mail address gives an empty token in Model rather than a failed call.
        Assert.Equal(string.Empty, (await live.App.UserService.AcquireIdToken("nobody@example.com")).Model);
    }
}
