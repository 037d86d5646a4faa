using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Ralvador.Tests.Service;

public class UserServiceTests
{
    [Fact]
    public async Task CreateUser_and_UpdateUser_round_trip_through_the_backend()
    {
        using var app = new TestApp();
        app.Backend.Reply("POST users", null);
        app.Backend.Reply("GET users/oid/" + TestApp.ObjectId, TestApp.User());
        app.Backend.Answer("PUT users/" + TestApp.ObjectId, body =>
        {
            var user = TestApp.User();
            user.FirstName = (string)JObject.Parse(body)["FirstName"];
            return (user, null, HttpStatusCode.OK);
        });

        var created = await app.UserService.CreateUser(TestApp.ObjectId, "Ada", "L", "ada@example.org");
        Assert.Equal(7, created.Model.Id);
        Assert.Equal("ada@example.org", (string)JObject.Parse(app.Backend.Sent("POST users").Single().Body)["EmailAddress"]);

        created.Model.FirstName = "Grace";
        var updated = await app.UserService.UpdateUser(created.Model, new byte[] { 1 });
        Assert.Equal("Grace", updated.Model.FirstName);
        Assert.Equal("Grace", app.Database.GetUser().FirstName);
    }

    [Fact]
    public async Task GetUser_on_server_error_falls_back_to_the_stored_user_else_gives_the_message()
    {
        using var app = new TestApp();
        app.Backend.Reply("GET users/oid/" + TestApp.ObjectId, null, "server down", HttpStatusCode.InternalServerError);

        var none = await app.UserService.GetUser(TestApp.ObjectId);
        Assert.Null(none.Model);
        Assert.Equal("server down", none.Message);

        app.Database.CreateOrUpdateUser(TestApp.User());
        var cached = await app.UserService.GetUser(TestApp.ObjectId);
        Assert.Equal(7, cached.Model.Id);
        Assert.Equal(DataSources.LocalStorage, cached.Source);
    }

    private class ExpiringTokens : IOAuthService
    {
        public int Issued;
        public Task<ServiceResult<TokenClaimValues>> AcquireToken() =>
            Task.FromResult(new ServiceResult<TokenClaimValues>(new TokenClaimValues(TestApp.ObjectId, "", "", "", "google.com", $"token{++Issued}")));
        public Task<ServiceResult<TokenClaimValues>> AcquireTokenSilent(string azureObjectId) => throw new InvalidOperationException("no cached account");
        public Task ClearTokenCacheAsync() => Task.CompletedTask;
    }

    [Fact]
    public async Task DeleteUser_retries_once_with_a_fresh_token_when_the_google_token_is_refused()
    {
        var tokens = new ExpiringTokens();
        using var app = new TestApp(tokens);
        app.Backend.Answer("DELETE users/oid/" + TestApp.ObjectId, body =>
            (string)JObject.Parse(body)["idpAccessToken"] == "token1" ? (null, "expired", HttpStatusCode.BadRequest) : (null, null, HttpStatusCode.OK));

        var result = await app.UserService.DeleteUserAsync(TestApp.ObjectId);

        Assert.True(result.Model);
        Assert.Equal(HttpStatusCode.OK, result.HttpStatusCode);
        Assert.Equal(2, app.Backend.Sent("DELETE users/oid/" + TestApp.ObjectId).Count);
    }

    [Fact]
    public async Task InvitedUsers_are_stored_once_per_user_and_read_from_the_database_when_offline()
    {
        using var app = new TestApp();
        var ann = new InvitedUser { CarId = 11, UserId = 3, FirstName = "Ann" };
        app.Backend.Reply("GET cars/11/users", new List<InvitedUser> { ann, ann, new() { CarId = 11, UserId = 4, FirstName = "Bo" } });

        var remote = await app.InvitedUserService.GetInvitedUsers(11);
        Assert.Equal(new[] { 3, 4 }, remote.Model.Select(x => x.UserId).OrderBy(x => x));

        app.Backend.Offline = true;
        var local = await app.InvitedUserService.GetInvitedUsers(11);
        Assert.Equal(DataSources.LocalStorage, local.Source);
        Assert.Equal(2, local.Model.Count);
    }

    [Fact]
    public async Task AcceptInvitation_tells_accepted_from_already_owner_and_CreateInvitation_gives_the_link()
    {
        using var app = new TestApp();
        var guid = Guid.NewGuid();
        app.Backend.Reply($"POST Invitation/Accept/{guid:N}", null);
        Assert.Equal(InvitationResult.Ok, (await app.InvitedUserService.AcceptInvitation(TestApp.User(), guid)).Model);

        app.Backend.Reply($"POST Invitation/Accept/{guid:N}", null, "You cannot accept an invitation for one of the cars you're the owner of.", HttpStatusCode.BadRequest);
        Assert.Equal(InvitationResult.AlreadyOwner, (await app.InvitedUserService.AcceptInvitation(TestApp.User(), guid)).Model);

        app.Backend.Reply("POST invitation/ralvador", "https://example.org/i/1");
        Assert.Equal("https://example.org/i/1", (await app.InvitedUserService.CreateInvitation(7, 11)).Model);
    }
}
