/*
 * These tests open and close cars through the car API and the lock box, then check the newest
 * logbook rows, and cover the shared car's details and the digital key list with its refresh. Rows
 * turns a printed logbook screen into date and lock-state strings from the top down.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

/// <summary>Opening and closing through the car API and the lock box, and the digital key list with its refresh.</summary>
[Collection("App")]
public class KeyAndCarApiTests
{
    /// <summary>The logbook's rows from the top: their date and whether the closed lock shows.</summary>
    private static string[] Rows(string screen) =>
        Regex.Matches(screen, "#GeneralListRowText2 \"(\\S+)[^\\n]*\\n[^\\n]*\\n\\s*ImageView #GeneralListRowLockClosed( \\[invisible\\])?")
            .Select(m => m.Groups[1].Value + (m.Groups[2].Success ? " opened" : " closed")).ToArray();

    [Fact]
    public async Task Opening_and_closing_through_the_car_API_and_closing_the_box_put_todays_events_on_top_of_the_logbooks()
    {
        // City car is opened and closed, then its logbook is read; after two backs, Family car is
        // closed and its logbook is read as the last screen.
        var output = await Start.Run("tap Login", "wait 1500", "tap City car", "wait 2000", "tap ic_lock_opened", "wait 1000", "tap ic_lock_closed",
            "wait 1000", "tap Users", "wait 1000", "tap Logbook", "wait 1600", "back", "back", "tap Family car", "wait 2000", "tap ic_lock_closed",
            "wait 11000", "tap Users", "wait 1000", "tap Logbook", "wait 1500", "screen");

        // This uses the same invariant MM/dd/yyyy form as the logbook rows.
        var today = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        Assert.Contains("Alex Berger", output.After("wait 1600"));
        // The newest rows come first: today's close, then today's open, then the older seeded
        // close.
        Assert.Equal(new[] { today + " closed", today + " opened", "03/03/2025 closed" }, Rows(output.After("wait 1600")).Take(3));
        Assert.Equal(new[] { today + " closed", "03/02/2025 closed" }, Rows(output.After("screen")).Take(2));
    }

    [Fact]
    public async Task The_shared_cars_details_call_its_owner_and_lead_without_a_key_to_the_key_list_whose_refresh_reads_the_keys_again_from_the_lock()
    {
        var output = await Start.Run(StartupTests.InvitationLink, "tap Login", "wait 6000",
            "tap Maria's van", "wait 2000", "tap Details", "wait 1000", "tap Contact owner", "answer Call",
            "tap More info", "wait 1500", "tap Refresh keys", "wait 5500", "start LoggerActivity");

        // Choosing Call on the owner contact must open a phone call to the owner's number.
        Assert.Contains("opened: call: +49 170 2222222", output.After("answer Call"));
        var keys = output.After("wait 1500");
        // The car with a key stored shows its remaining validity, while the shared car, whose key
        // has not arrived, shows as expired.
        Assert.Matches("\"Family car\"\\s+TextView #GeneralListRowText2 \"Valid for 6 days 23 hours\"", keys);
        Assert.Matches("\"Maria's van\"\\s+TextView #GeneralListRowText2 \"Expired\"", keys);
        Assert.Contains("loading: Refreshing keys...", output.After("tap Refresh keys"));
        Assert.Contains("Label #_text2 \"No digital key is stored on this phone. More info\"", output.After("wait 5500"));
        // The log must show a logout, a login and then a successful poll, in that order, after the
        // refresh.
        Assert.Matches("Logout successful[\\s\\S]*Login successful[\\s\\S]*Polling successful", output.After("start LoggerActivity"));
    }
}
