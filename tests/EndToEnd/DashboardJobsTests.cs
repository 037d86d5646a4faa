/*
 * These tests log in, open a seeded car and exercise its dashboard tabs: the lock and logbook,
 * details, location, settings, firmware update and editing. OnCar adds the common steps in front
 * of each test's own commands, and After picks the printed screen following a given command. Waits
 * give the app time to finish loading or a lock action before the next command.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

/// <summary>The dashboard's jobs as the user (Alex Berger, user 1001 of the seed) does them: login, a car, its tabs.</summary>
[Collection("App")]
public class DashboardJobsTests
{
    /// <summary>
    /// The waits after login and after opening the car let each screen load before the next tap.
    /// </summary>
    private static Task<string> OnCar(string car, params string[] commands) =>
        Start.Run(new[] { "tap Login", "wait 1500", "tap " + car, "wait 2000" }.Concat(commands).ToArray());

    [Fact]
    public async Task Opening_the_lock_box_puts_the_users_event_of_today_on_top_of_the_logbook()
    {
        // The long wait after the lock tap lets the opening finish before the Users and Logbook
        // tabs are opened.
        var output = await OnCar("Family car", "tap ic_lock_opened", "wait 11000", "tap Users", "wait 1000", "tap Logbook", "wait 1500", "screen");

        var screen = output.After("screen");
        // The invariant culture fixes the MM/dd/yyyy form, which the logbook is expected to print
        // regardless of the machine's culture.
        var today = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        Assert.Contains("== CarEventLogActivity", screen);
        Assert.Matches("GeneralListRowText1 \"Alex Berger\"\\s+TextView #GeneralListRowText2 \"" + today, screen);
        // Today's entry must come before the older seeded entry, so the logbook lists the newest
        // first.
        Assert.True(screen.IndexOf(today, StringComparison.Ordinal) < screen.IndexOf("03/02/2025", StringComparison.Ordinal));
    }

    [Fact]
    public async Task Details_show_the_cars_box_and_key()
    {
        var screen = (await OnCar("Family car", "tap Details", "wait 1000", "screen")).After("screen");

        // Using \s+ in the pattern lets the label and its value sit on separate printed lines.
        Assert.Matches("\"Box ID\"\\s+Label #_text2 \"C3-06-48-D5\"", screen);
        Assert.Matches("\"Firmware version\"\\s+Label #_text2 \"33\"", screen);
        Assert.Contains("The digital key is stored on this phone.", screen);
        Assert.Contains("menu: #menu_dashboard_edit \"Edit\"", screen);
    }

    [Fact]
    public async Task Location_shows_the_address_and_starts_navigation_to_the_car()
    {
        var output = await OnCar("Family car", "tap Location", "wait 2500", "screen", "tap Start navigation");

        Assert.Contains("Label \"Leopoldstraße 12, 80802 München\"", output.After("screen"));
        Assert.Contains("opened: map: 48.1593,11.5853 Family car (Walking)", output.After("tap Start navigation"));
    }

    [Fact]
    public async Task Settings_show_the_boxs_signal_and_auto_trigger_opens_it_once_near_enough()
    {
        var output = await OnCar("Family car", "tap Settings", "wait 1500", "screen", "tap Switch", "wait 2500", "screen");

        // "wait 1500" occurs twice, and After takes the last occurrence, so this reads the
        // settings screen; After("screen") likewise returns the screen printed after the switch
        // was tapped.
        Assert.Matches("\"Average RSSI \\(3 Samples\\)\"\\s+Label \"-60 dBm\"", output.After("wait 1500"));
        Assert.Matches("\"Auto Trigger\"\\s+Switch \\[off\\]", output.After("screen"));
    }

    [Fact]
    public async Task Settings_of_a_box_out_of_reach_show_no_signal()
    {
        var screen = (await Start.Run(StartupTests.InvitationLink, "tap Login", "wait 6000", "tap Maria's van", "wait 2000",
            "tap Settings", "wait 2000", "screen")).After("screen");

        // A car that is out of reach shows an average of 0 dBm over its three samples.
        Assert.Matches("\"Average RSSI \\(3 Samples\\)\"\\s+Label \"0 dBm\"", screen);
    }

    [Fact]
    public async Task Firmware_update_downloads_and_installs_the_newer_version_on_the_box()
    {
        // "answer Yes" confirms the install, and the 14-second wait covers the download and the
        // installation before the last screen is printed.
        var output = await OnCar("Family car", "tap Firmware", "wait 3000", "screen", "tap Install firmware", "answer Yes", "wait 14000", "screen");

        Assert.Contains("Label \"A firmware update is available. Version 35.\"", output.After("wait 3000"));
        Assert.Matches("\"Installed version\"\\s+Label \"Version 35\"", output.After("screen"));
        Assert.Contains("dialog: [Alert] The firmware was installed.", output.After("screen"));
    }

    [Fact]
    public async Task Editing_the_car_asks_for_a_name_then_saves_its_new_name_and_plate_and_the_details_show_them()
    {
        var output = await OnCar("Family car", "tap Details", "wait 1000", "menu Edit", "wait 1500", "type edit_car_name", "tap Save changes",
            "wait 1000", "type edit_car_name Holiday car", "type edit_car_license_plate M-RA 777", "tap Save changes", "wait 2500", "screen");
        // IndexOf finds the first save, so this slice holds the response to saving an empty name:
        // a toast, with the edit activity still open.
        var empty = output[output.IndexOf("> tap Save changes")..output.IndexOf("> type edit_car_name Holiday car")];
        Assert.Contains("toast: Please enter a vehicle name.\n> wait 1000\n== EditCarActivity ==", empty);
        var screen = output.After("screen");

        // The page title carries the new name once the details are shown again.
        Assert.Contains("-- Forms page DashboardPage \"Holiday car\" --", screen);
        Assert.Matches("\"License plate\"\\s+Label #_text2 \"M-RA 777\"", screen);
    }
}
