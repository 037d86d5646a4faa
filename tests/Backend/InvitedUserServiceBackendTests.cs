using System;
using System.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using Xunit;

namespace Ralvador.Tests.Backend;

public class InvitedUserServiceBackendTests
{
    [Fact]
    public async Task Users_of_a_car_are_invited_switched_off_and_removed()
    {
        await using var live = await LiveBackend.Start();
        var invited = live.App.InvitedUserService;
        // Only the Id and e-mail address of seed user 1002 are filled in, which is enough for
        // accepting.
        var maria = new UserModel { Id = 1002, EmailAddress = "maria.keller@example.com" };
        Assert.Equal(new[] { 1003 }, (await invited.GetInvitedUsers(501)).Model.Select(x => x.UserId));

        var link = (await invited.CreateInvitation(1001, 501)).Model;
        // The invitation link ends in the invitation's Guid, taken here from the last path
        // segment.
        var guid = Guid.Parse(link.Split('/').Last());
        Assert.Equal(InvitationResult.Ok, (await invited.AcceptInvitation(maria, guid)).Model);
        // Accepting the same Guid a second time gives the backend's message instead of a result.
        Assert.Equal("Invitation has already been accepted.", (await invited.AcceptInvitation(maria, guid)).Message);
        Assert.Equal(InvitationResult.AlreadyOwner, (await invited.AcceptInvitation(maria, Guid.Parse("5d3e7a41-2b6c-4f08-9e1d-7c4a2f9b8e63"))).Model);

        Assert.True((await live.App.UserService.ChangePermission(1003, 501, false)).Model);
        var users = (await invited.GetInvitedUsers(501)).Model;
        // The pairs are sorted so the backend's order does not matter; after ChangePermission with
        // false, 1003 is still listed but inactive.
        Assert.Equal(new[] { (1002, true), (1003, false) }, users.Select(x => (x.UserId, x.Active)).OrderBy(x => x));

        // DeletePermission takes a list of user ids; afterwards only 1002 remains on car 501.
        Assert.True((await live.App.UserService.DeletePermission(501, new() { 1003 })).Model);
        Assert.Equal(new[] { 1002 }, (await invited.GetInvitedUsers(501)).Model.Select(x => x.UserId));
    }
}
