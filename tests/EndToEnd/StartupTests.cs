/*
 * These tests check where the app starts: onboarding without a session, the user's vehicles with a
 * session kept from an earlier run, an opened invitation link, and the permission page on a fresh
 * device. All of them go through Start.Run or Start.RunAt and read the printed screens with After.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class StartupTests
{
    [Fact]
    public async Task Without_a_session_the_app_starts_on_onboarding()
    {
        var output = await Start.Run("screen");

        var screen = output.After("screen");
        Assert.Contains("== OnboardingActivity ==", screen);
        Assert.Contains("#btn_onboarding_login", screen);
        Assert.Contains("#tv_onboarding_item_info \"Your car key on your phone: open your vehicle, share it with others and see where it is.\"", screen);
    }

    [Fact]
    public async Task With_the_session_of_an_earlier_login_the_app_starts_on_the_users_vehicles_and_the_lock_knows_the_user()
    {
        // The same home directory is used for both starts, so the second run finds the session and
        // databases the first one left.
        var home = Directory.CreateTempSubdirectory("ralvador-e2e").FullName;
        try
        {
            await Start.RunAt(home, "tap Login", "wait 1500");
            // The second run does not log in; it must reach the vehicles directly.
            var output = await Start.RunAt(home, "wait 3000", "start LoggerActivity");

            var screen = output.After("wait 3000");
            Assert.Contains("== MainFormsActivity ==", screen);
            Assert.Contains("#_nameLabel \"Family car\"", screen);
            // The lock's SDK kept its user and keys too: the start finds the keys without a failed poll.
            Assert.DoesNotContain("Polling error", output.After("start LoggerActivity"));
        }
        finally
        {
            // RunAt keeps a home it was given, so the test deletes it itself.
            Directory.Delete(home, true);
        }
    }

    /// <summary>Opens the seed's invitation to Maria's van (car 502) as its link does.</summary>
    internal static readonly string InvitationLink = "start StartupActivity ralvador://open?invitation_information=" +
        Convert.ToBase64String(Encoding.UTF8.GetBytes(
            "{\"id\":\"5d3e7a41-2b6c-4f08-9e1d-7c4a2f9b8e63\",\"type\":1,\"sender\":\"Maria\",\"car_name\":\"The van\"}"));

    [Fact]
    public async Task An_invitation_link_shows_the_invitation_and_login_accepts_it()
    {
        var link = InvitationLink;
        var output = await Start.Run(link, "tap Login", "wait 6000", "screen");

        // The trailing space in "The van " is part of the printed label the test expects.
        Assert.Contains("\"Maria invites you to share a vehicle.\"", output.After(link));
        Assert.Contains("\"The van \"", output.After(link));
        Assert.Contains("#_nameLabel \"Maria's van\"", output.After("screen"));
    }

    [Fact]
    public async Task On_a_fresh_device_login_asks_for_the_permissions_on_continue_and_skip_goes_on_without()
    {
        // The launched process copies this process's environment, so setting the variable here
        // makes both runs ask for permissions.
        Environment.SetEnvironmentVariable("RALVADOR_PERMISSIONS", "ask");
        string output, skipped;
        try
        {
            output = await Start.Run("tap Login", "wait 1500", "tap Continue", "wait 1500", "tap Family car", "wait 1500");
            skipped = await Start.Run("tap Login", "wait 1500", "tap Skip", "wait 1500", "tap Family car", "wait 1500");
        }
        finally
        {
            // Clearing it in finally keeps later tests on the default behaviour even if a run
            // fails.
            Environment.SetEnvironmentVariable("RALVADOR_PERMISSIONS", null);
        }

        // The text before "tap Continue" holds the permission page shown after login.
        var permissions = output[..output.IndexOf("> tap Continue")];
        Assert.Contains("-- Forms page PermissionsPage --", permissions);
        Assert.Contains("Label \"To open your vehicle with your phone, the app needs notifications, your location while in use and Bluetooth.\"", permissions);
        Assert.Contains("Button \"Skip\"", permissions);
        Assert.Contains("== MainFormsActivity ==", output.After("tap Continue"));
        Assert.Contains("== DashboardFormsActivity ==", output.After("tap Family car"));
        Assert.Contains("== MainFormsActivity ==", skipped.After("tap Skip"));
        // After Skip, opening the car reports that location permission is missing.
        Assert.Contains("\"Location permission is not granted.\"", skipped.After("wait 1500"));
    }
}
