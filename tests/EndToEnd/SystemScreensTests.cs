/*
 * End-to-end checks of system screens, each driving the app with a script of commands through
 * Start.Run and checking the output after a given command with After. The first test switches
 * Bluetooth off for its run through an environment variable. The other two open screens directly
 * by activity name with "start", as an am start launch would.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class SystemScreensTests
{
    [Fact]
    public async Task With_bluetooth_off_opening_a_car_shows_the_prerequisites_and_their_settings()
    {
        // The variable applies to the whole process, so the finally block clears it even when the
        // run throws; otherwise later tests in the App collection would also start with Bluetooth
        // off.
        Environment.SetEnvironmentVariable("RALVADOR_BLUETOOTH", "off");
        string output;
        try
        {
            output = await Start.Run("tap Login", "wait 1500", "tap Family car", "wait 1500", "screen", "tap Change settings");
        }
        finally
        {
            Environment.SetEnvironmentVariable("RALVADOR_BLUETOOTH", null);
        }

        // Only the screen dump is searched, so the prerequisite texts must appear there and not
        // just anywhere in the output.
        var screen = output.After("screen");
        Assert.Contains("== RuntimePrerequisitesActivity ==", screen);
        Assert.Contains("\"Bluetooth is off.\"", screen);
        Assert.Contains("\"Location is on.\"", screen);
        Assert.Contains("opened: android.settings.BLUETOOTH_SETTINGS", output.After("tap Change settings"));
    }

    [Fact]
    public async Task The_lab_menu_reached_as_am_start_does_switches_a_feature_on_for_good()
    {
        // The menu is opened a second time after "back", so what is checked is the state read
        // again from settings, not the row that was just tapped.
        var output = await Start.Run("start LabMenuActivity", "tap Sounds", "back", "start LabMenuActivity");

        var before = output.After("start LabMenuActivity");
        // Cutting at "Sounds" limits the check to that row and the rows after it.
        var sounds = before[before.IndexOf("\"Sounds\"")..];
        Assert.Contains("Toolbar #my_toolbar \"Lab Features\"", before);
        // The checked marker must come before the first unchecked marker after "Sounds", so the
        // disclosure right after the Sounds row is the one that is on.
        Assert.Contains("#GeneralListRowDisclosureChecked\n", sounds[..sounds.IndexOf("#GeneralListRowDisclosureUnchecked")]);
    }

    [Fact]
    public async Task The_logger_reached_as_am_start_does_lists_what_the_app_logged()
    {
        // Logging in first gives the logger a login entry to list.
        var output = await Start.Run("tap Login", "wait 1500", "start LoggerActivity");

        var screen = output.After("start LoggerActivity");
        Assert.Contains("== LoggerActivity", screen);
        Assert.Contains("\"[Tk] Login successful.\"", screen);
    }
}
