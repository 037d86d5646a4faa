/*
 * Checks settings that outlive the session: an invitation saved by the session is read back from
 * the app settings, and lab switches set in the user settings are seen by LabService.
 */
using System;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Mobile.Core.Models.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using Xunit;

namespace Ralvador.Tests.Service;

public class SettingsTests
{
    [Fact]
    public void A_saved_invitation_is_kept_in_the_app_settings()
    {
        using var app = new TestApp();
        var invitation = new InvitationModel(Guid.NewGuid(), InvitationType.Car, "Ann", null, "car 11", null, null, null);

        app.Session.SaveInvitation(invitation);
        // The invitation must still be read after Database.Clear, so it is kept apart from the
        // data that Clear removes.
        app.Database.Clear();

        // A new AppSettings on the same database proves the value was stored, not just held in the
        // session.
        var stored = new AppSettings(app.Database).Invitation;
        Assert.Equal(invitation.Id, stored.Id);
        Assert.Equal("Ann", stored.Sender);
        Assert.True(stored.IsValid());
    }

    [Fact]
    public void Lab_switches_are_read_from_the_user_settings()
    {
        using var app = new TestApp();
        // LabService reads the user settings on each query, so a later switch change is seen
        // without building it again.
        var labs = new LabService(app.UserSettings);

        app.UserSettings.SetLabFeatureActivation(LabId.AutoTrigger, true);
        Assert.True(labs.IsActive(LabId.AutoTrigger));
        Assert.True(labs.Labs.Single(x => x.Id == LabId.AutoTrigger).Active);

        app.UserSettings.SetLabFeatureActivation(LabId.AutoTrigger, false);
        Assert.False(labs.IsActive(LabId.AutoTrigger));
    }
}
