/*
 * Checks UserService and InvitedUserService against the fake backend. GetUser falls back to the
 * stored user on a server error, DeleteUserAsync gets a fresh token and retries when the provider
 * token is refused, and invited users are stored without duplicates and read locally when offline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Ralvador.Tests.Service;

public class UserServiceTests
{
    [Fact]
    public async Task GetUser_on_server_error_falls_back_to_the_stored_user_else_gives_the_message()
    {
        using var app = new TestApp();
        // Every user lookup fails with a 500 carrying the message "server down".
        app.Backend.Reply("GET users/oid/" + TestApp.ObjectId, null, "server down", HttpStatusCode.InternalServerError);

        var none = await app.UserService.GetUser(TestApp.ObjectId);
        // With nothing stored, there is no model, and the server's error text is passed on.
        Assert.Null(none.Model);
        Assert.Equal("server down", none.Message);

        // After the user is stored, the same failing call returns the stored user, marked as
        // LocalStorage.
        app.Database.CreateOrUpdateUser(TestApp.User());
        var cached = await app.UserService.GetUser(TestApp.ObjectId);
        Assert.Equal(7, cached.Model.Id);
        Assert.Equal(DataSources.LocalStorage, cached.Source);
    }

    /// <summary>
    /// Each AcquireToken call issues the next numbered provider token (token1, token2, ...). Silent
    /// acquisition always throws, so every token the backend sees comes from AcquireToken.
    /// </summary>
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
        // Only a body carrying token1 is refused with a 400; any later token succeeds.
        app.Backend.Answer("DELETE users/oid/" + TestApp.ObjectId, body =>
            (string)JObject.Parse(body)["idpAccessToken"] == "token1" ? (null, "expired", HttpStatusCode.BadRequest) : (null, null, HttpStatusCode.OK));

        var result = await app.UserService.DeleteUserAsync(TestApp.ObjectId);

        Assert.True(result.Model);
        Assert.Equal(HttpStatusCode.OK, result.HttpStatusCode);
        // Exactly two requests means a single retry after the refusal.
        Assert.Equal(2, app.Backend.Sent("DELETE users/oid/" + TestApp.ObjectId).Count);
    }

    [Fact]
    public async Task InvitedUsers_are_stored_once_per_user_and_read_from_the_database_when_offline()
    {
        using var app = new TestApp();
        var ann = new InvitedUser { CarId = 11, UserId = 3, FirstName = "Ann" };
        // Ann appears twice in the reply but must be stored and returned once, leaving users 3 and
        // 4.
        app.Backend.Reply("GET cars/11/users", new List<InvitedUser> { ann, ann, new() { CarId = 11, UserId = 4, FirstName = "Bo" } });

        var remote = await app.InvitedUserService.GetInvitedUsers(11);
        Assert.Equal(new[] { 3, 4 }, remote.Model.Select(x => x.UserId).OrderBy(x => x));

        app.Backend.Offline = true;
        // Offline, the list comes from the database and holds the two distinct users.
        var local = await app.InvitedUserService.GetInvitedUsers(11);
        Assert.Equal(DataSources.LocalStorage, local.Source);
        Assert.Equal(2, local.Model.Count);
    }
}
