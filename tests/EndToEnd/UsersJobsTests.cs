/*
 * Drives the dashboard's Users tab end to end: switching the user off, deleting him, inviting a
 * new user, and opening logbook entries. OnUsers puts the same login and navigation in front of
 * every script, so each test's own commands start on the Users tab.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

/// <summary>The dashboard's Users tab as the owner (Alex Berger) uses it on car 501 "Family car", whose user is Jonas Huber.</summary>
[Collection("App")]
public class UsersJobsTests
{
    /// <summary>
    /// The waits give each screen's backend load time to finish before the next tap; the test's
    /// commands are appended after this fixed prefix.
    /// </summary>
    private static Task<string> OnUsers(params string[] commands) =>
        Start.Run(new[] { "tap Login", "wait 1500", "tap Family car", "wait 2000", "tap Users", "wait 1000" }.Concat(commands).ToArray());

    [Fact]
    public async Task Switching_a_user_off_reaches_the_backend_and_deleting_him_empties_the_list()
    {
        // Leaving the car and opening it again makes the Users list load anew, so the switch state
        // shown comes from the backend rather than from the tapped control.
        var output = await OnUsers("tap Switch", "wait 1000", "back", "wait 1000", "tap Family car", "wait 2000", "tap Users", "wait 1500",
            "screen", "tap SwipeItemView", "wait 1500");

        // The regex requires the switch reading "[off]" to follow Jonas Huber's name directly,
        // separated only by whitespace, so it is his row's switch.
        Assert.Matches("#_text1 \"Jonas Huber\"\\s+Switch #_switch \\[off\\]", output.After("screen"));
        var deleted = output.After("wait 1500");
        Assert.DoesNotContain("Jonas Huber", deleted);
        Assert.Contains("Label \"Nobody else uses this vehicle yet. Invite someone to share it.\"", deleted);
    }

    [Fact]
    public async Task Inviting_a_user_shares_the_link_of_the_backends_new_invitation()
    {
        var output = await OnUsers("tap Invite user");

        // The shared text must carry a loopback invitation link that ends in a 36-character id
        // made of hex digits and dashes, so the link comes from the backend's reply.
        Assert.Matches("opened: share: Invitation: .*http://127\\.0\\.0\\.1:\\d+/invite/[0-9a-f-]{36}", output.After("tap Invite user"));
    }

    [Fact]
    public async Task A_logbook_entry_shows_its_event_address_and_a_pin_where_it_happened_and_gives_directions_to_the_car()
    {
        // After the first entry's screen is dumped, "back" returns to the logbook so the second
        // entry can be opened, and its directions button is tapped.
        var output = await OnUsers("tap Logbook", "wait 1500", "tap Marienplatz 1, 80331 München", "wait 1500", "screen", "back",
            "tap Leopoldstraße 12, 80802 München", "wait 1500", "tap fab2_directions_to_car");
        var screen = output.After("screen");

        Assert.Contains("== CarEventLogInfoActivity", screen);
        Assert.Contains("Toolbar #my_toolbar \"Jonas Huber\"", screen);
        Assert.Contains("\"Opened by Jonas on Sunday, 02 March 2025", screen);
        Assert.Contains("TextView #tvAddress \"Marienplatz 1\n80331 München\"", screen);
        // The pin's coordinates are where the event happened; the navigation target in the next
        // check is the car's position.
        Assert.Contains("MapView #map [pin 48.1374,11.5755]", screen);
        // In a google.navigation URI, mode=w asks for walking directions.
        Assert.Contains("opened: android.intent.action.VIEW google.navigation:q=48.1593,11.5853&mode=w", output.After("tap fab2_directions_to_car"));
    }
}
