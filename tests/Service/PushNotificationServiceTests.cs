/*
 * Checks the push service against the Firebase plugin's Current instance. Registering posts the
 * device token to the user's pushNotifications endpoint, a refreshed token is posted again, and
 * unregistering posts an empty token. A delivered payload is published on MessageObservable as its
 * typed message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages;
using Newtonsoft.Json.Linq;
using Plugin.FirebasePushNotification;
using Xunit;

namespace Ralvador.Tests.Service;

/// <summary>
/// The Device collection keeps these tests from running in parallel with each other, because they
/// share the plugin's single Current instance.
/// </summary>
[Collection("Device")]
public class PushNotificationServiceTests
{
    private static readonly string Path = $"POST users/{TestApp.ObjectId}/pushNotifications";

    /// <summary>
    /// Reads the token from the Item2 field of the most recently posted body.
    /// </summary>
    private static string SentToken(TestApp app) => (string)JObject.Parse(app.Backend.Sent(Path).Last().Body)["Item2"];

    [Fact]
    public async Task RegisterAsync_sends_the_device_token_then_refreshed_tokens_until_unregistered()
    {
        using var app = new TestApp();
        app.Backend.Reply(Path, null);
        var firebase = (FirebasePushNotification)CrossFirebasePushNotification.Current;

        await app.Push.RegisterAsync(TestApp.ObjectId);
        Assert.Equal(firebase.Token, SentToken(app));
        // A successful send also records in the user settings that the token was sent.
        Assert.NotNull(app.UserSettings.FcmTokenSent);

        firebase.RefreshToken("token-2");
        var watch = Stopwatch.StartNew();
        // The refresh is handled in the background, so the test polls for up to 5 seconds before
        // asserting.
        while (SentToken(app) != "token-2" && watch.Elapsed < TimeSpan.FromSeconds(5))
        {
            await Task.Delay(50);
        }
        Assert.Equal("token-2", SentToken(app));

        await app.Push.UnRegisterAsync();
        // Unregistering sends an empty token.
        Assert.Equal("", SentToken(app));
    }

    [Fact]
    public async Task A_delivered_payload_is_published_as_its_message()
    {
        using var app = new TestApp();
        // The wait for the first message starts before Deliver, so a message published during
        // Deliver is still caught; after 5 seconds without one, awaiting it throws.
        var received = app.Push.MessageObservable.FirstAsync().Timeout(TimeSpan.FromSeconds(5)).ToTask();

        ((FirebasePushNotification)CrossFirebasePushNotification.Current).Deliver(new Dictionary<string, object> { { "msg_type", "15" } });

        Assert.IsType<Msg15InvitedUsersChanged>(await received);
    }
}
