/*
 * These end-to-end tests drive the launched app through Start.Run with text commands such as tap,
 * push, background and alarm, then read the printed output with After. After returns the text from
 * the last occurrence of a command up to the next command. The tests check how pushes appear in
 * the foreground and background, that a key refresh push runs another poll, the sync alarm's
 * notification and the location service's notification. The "App" collection keeps them from
 * running in parallel with other app tests.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class BackgroundJobsTests
{
    [Fact]
    public async Task A_push_shows_one_alert_in_the_foreground_and_a_notification_in_the_background_that_opens_the_app()
    {
        // Two pushes arrive while the app is in the foreground, then the app goes to the
        // background before the third push.
        var output = await Start.Run("tap Login", "wait 1500",
            "push {\"msg_type\": \"9\", \"title\": \"Booking\", \"body\": \"Cancelled by Bea\"}",
            "push {\"msg_type\": \"10\", \"title\": \"Booking\", \"body\": \"Moved by Bea\"}",
            "background", "push {\"msg_type\": \"13\", \"title\": \"Family car\", \"body\": \"Bea asks for the car\"}",
            "tap Bea asks");

        var foreground = output.After("push {\"msg_type\": \"10\", \"title\": \"Booking\", \"body\": \"Moved by Bea\"}");
        Assert.Contains("dialog: [Alert] Booking Moved by Bea <Ok>", foreground);
        // Only the latest foreground push is shown as an alert; the earlier one must not remain on
        // screen after the second arrives.
        Assert.DoesNotContain("Cancelled by Bea", foreground);
        Assert.Contains("notification 1: Family car: Bea asks for the car", output.After("push {\"msg_type\": \"13\", \"title\": \"Family car\", \"body\": \"Bea asks for the car\"}"));
        // Tapping the background notification must open the main activity and remove that
        // notification.
        var opened = output.After("tap Bea asks");
        Assert.Contains("== MainFormsActivity ==\n", opened);
        Assert.DoesNotContain("notification 1", opened);
    }

    [Fact]
    public async Task A_key_refresh_push_runs_the_key_sync_service()
    {
        var output = await Start.Run("tap Login", "wait 1500", "start LoggerActivity", "back", "background",
            "push {\"msg_type\": \"16\"}", "wait 1500", "start LoggerActivity");

        // This counts the polls logged before the app goes to the background; Split returns one
        // more piece than there are matches, so two matches give three pieces and a count of 2.
        var polls = output[..output.IndexOf("> back")].Split("Polling successful").Length - 1;
        var log = output.After("start LoggerActivity");
        // The log read after the push must hold exactly one more successful poll than before, with
        // no dialog shown.
        Assert.Equal(polls + 1, log.Split("Polling successful").Length - 1);
        Assert.DoesNotContain("dialog:", log);
    }

    [Fact]
    public async Task The_sync_alarm_in_the_background_notifies_of_a_key_in_error_and_the_notification_opens_the_key_list()
    {
        // The shared car's key has not reached the phone yet: the lock stand-in holds no grant for it.
        var output = await Start.Run(StartupTests.InvitationLink,
            "tap Login", "wait 6000", "background", "alarm", "tap Digital keys", "wait 1000");

        // The alarm fires while the app is in the background, so the key problem appears as
        // notification 0 rather than as a dialog.
        Assert.Contains("notification 0: Digital keys: A digital key has expired or is missing. Please refresh your keys.", output.After("alarm"));
        var keys = output.After("wait 1000");
        Assert.Contains("== DigitalKeyActivity ==", keys);
        Assert.Contains("\"Maria's van\"\n      TextView #GeneralListRowText2 \"Expired\"", keys);
    }

    [Fact]
    public async Task The_background_location_service_started_as_am_startservice_does_shows_that_it_records()
    {
        var output = await Start.Run("tap Login", "wait 1500", "background", "start BackgroundLocationService");

        // The service is started directly in the background and must still post its recording
        // notification, with id 64.
        Assert.Contains("notification 64: ralvador: ralvador is recording your current trip.", output.After("start BackgroundLocationService"));
    }
}
