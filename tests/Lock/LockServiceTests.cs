using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Exceptions;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy;
using Ralvador.Tests.Service;
using Xunit;

namespace Ralvador.Tests.Lock;

/// <summary>The lock service joined as the app's Application joins it, on the lock-device stand-in's locks.json.</summary>
[Collection("Java sides")]
public class LockServiceTests : IDisposable
{
    /// <summary>
    /// Per the tests below, Alex holds a grant for Golf, while Maria's trigger on Golf answers
    /// Error.
    /// </summary>
    private const string Alex = "alex.berger@example.com", Maria = "maria.keller@example.com";
    /// <summary>
    /// Lock ids in the pretty form, four upper-case hex pairs joined by dashes, which is the only
    /// form ConvertPrettyFormatToBase64Format accepts.
    /// </summary>
    private const string Golf = "C3-06-48-D5", Van = "C3-02-F1-1D";
    private readonly TestApp _services = new();

    /// <summary>
    /// Builds a three-part token whose middle part is base64 of a JSON object with "sub" set to the
    /// user, with trailing '=' removed as JWT segments carry no padding. The outer parts are fixed.
    /// A null user gives a null token, while an empty user still gives a token with an empty
    /// subject.
    /// </summary>
    private class Tokens(string user) : IObrevanAccessTokenProvider
    {
        public Task<string> RefreshTokenAsync(string obrevanUserId) => Task.FromResult(user == null ? null
            : "e30." + Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"sub\":\"" + user + "\"}")).TrimEnd('=') + ".sig");
    }

    /// <summary>
    /// Reports a WiFi connection at all times, so the service always sees the device as connected.
    /// </summary>
    private class Online : IConnectionService
    {
        public bool IsConnected => true;
        public string ConnectionTypes => "WiFi";
        public string ConnectionType => "WiFi";
        public string CurrentBandwidth => null;
    }

    private class LockApp : ObrevanServiceApplication
    {
        /// <summary>
        /// All service fields are assigned before Initialize is called with the app itself, the
        /// test services, a token provider for the given user and the backend URL.
        /// </summary>
        public LockApp(TestApp services, string user)
        {
            AnalyticsService = services.Analytics;
            ConnectionService = new Online();
            Logger = new Logger(services);
            Database = services.Database;
            Initialize(this, services, new Tokens(user), "http://127.0.0.1:5180/obrevan");
        }

        public Task<IList<LocalKeyInfo>> Keys()
        {
            // QueryLocalKeys answers through a callback. The TaskCompletionSource turns that into
            // a task, and WaitAsync fails the test if no answer comes within 5 s.
            var keys = new TaskCompletionSource<IList<LocalKeyInfo>>();
            QueryLocalKeys(keys.SetResult);
            return keys.Task.WaitAsync(TimeSpan.FromSeconds(5));
        }

        /// <summary>Triggers once the last trigger has ended (until then the service answers null).</summary>
        public async Task<KeyBoxStatus> Trigger(string boxId, string command = null)
        {
            IObservable<MIDAVO.Digital.Mobile.Core.Service.ServiceResult<BoxResult>> trigger;
            while ((trigger = TriggerBoxObservable(boxId, command)) == null) await Task.Delay(10);
            // Awaiting an observable yields its last value or rethrows its error. Timeout makes a
            // silent lock fail the test after 5 s.
            return (await trigger.Timeout(TimeSpan.FromSeconds(5))).Model.Status;
        }
    }

    public LockServiceTests() => LockDevice.LockDevice.Register();

    public void Dispose() => _services.Dispose();

    private async Task<LockApp> LoggedIn(string user = Alex, bool scanning = true)
    {
        var app = new LockApp(_services, user);
        Assert.True((await app.LoginAsync()).Model);
        // Passing scanning false lets a test attach handlers before scanning starts, as the reach
        // test does.
        if (scanning) app.StartScanning();
        return app;
    }

    [Fact]
    public async Task Login_then_QueryLocalKeys_stores_the_users_grants()
    {
        var app = await LoggedIn(scanning: false);
        var key = Assert.Single(await app.Keys());
        // Alex has exactly one grant, which is open-ended (no GrantValidTo). The key itself has
        // not expired, and the same grant is stored in the database.
        Assert.Equal((Golf, "grant-501-1001"), (key.BoxId, key.GrantId));
        Assert.Equal(DateTimeOffset.Parse("2024-01-15T10:00:00Z"), key.GrantValidFrom);
        Assert.Null(key.GrantValidTo);
        Assert.True(key.ValidBefore > DateTimeOffset.Now);
        Assert.Equal(key.GrantId, Assert.Single(_services.Database.GetLocalKeyInfos()).GrantId);
    }

    [Fact]
    public async Task Login_fails_without_a_token_the_SDK_accepts()
    {
        // Neither a null token nor one with an empty subject logs in. Across both attempts,
        // exactly one TkLoginException reaches analytics.
        Assert.False((await new LockApp(_services, null).LoginAsync()).Model);
        Assert.False((await new LockApp(_services, "").LoginAsync()).Model);
        Assert.IsType<TkLoginException>(Assert.Single(_services.Analytics.Errors));
    }

    [Fact]
    public async Task TriggerBox_opens_and_closes_a_lock_in_reach()
    {
        var app = await LoggedIn(scanning: false);
        var changed = new TaskCompletionSource();
        app.OnBoxAvailabilityChanged += (_, _) => changed.TrySetResult();
        app.StartScanning();
        // Waits for the first availability change so the reach checks do not race the scan.
        await changed.Task.WaitAsync(TimeSpan.FromSeconds(5));
        Assert.True(app.IsBoxInReach(Golf));
        Assert.False(app.IsBoxInReach(Van));

        Assert.Equal(KeyBoxStatus.Unlocked, await app.Trigger(Golf, "ABABADKtZteIAQAAGgAAAA=="));
        // Repeating the custom command answers Unlocked again, so that command does not alternate.
        // Each trigger also waits for the previous one to end.
        Assert.Equal(KeyBoxStatus.Unlocked, await app.Trigger(Golf, "ABABADKtZteIAQAAGgAAAA=="));
        // Without a custom command the lock toggles.
        Assert.Equal(KeyBoxStatus.Locked, await app.Trigger(Golf));
    }

    [Fact]
    public async Task TriggerBox_fails_out_of_reach_and_without_a_valid_grant()
    {
        var app = await LoggedIn(Maria);
        // Golf is found but Maria has no grant for it, so the lock answers Error. Van is out of
        // reach, so the trigger throws instead of returning a status.
        Assert.Equal(KeyBoxStatus.Error, await app.Trigger(Golf));
        await Assert.ThrowsAsync<TkTriggerLockException>(() => app.Trigger(Van));
    }

    [Fact]
    public async Task Logout_clears_the_user_and_the_keys()
    {
        var app = await LoggedIn();
        Assert.True((await app.LogoutAsync()).Model);
        Assert.Empty(await app.Keys());
        // After logout the stored key list is null, not empty, while Keys() answers an empty list.
        Assert.Null(_services.Database.GetLocalKeyInfos());
        Assert.False(app.IsBoxInReach(Golf));
        // With the user cleared, the firmware download stops at its argument check on the user id.
        Assert.Equal("Argument obrevanUserId must not be null or empty.", (await app.DownloadFirmwareAsync(Golf, "fkfw1-35")).Message);
    }

    [Fact]
    public async Task FirmwareObservable_reads_the_locks_version()
    {
        var app = await LoggedIn();
        Assert.Equal("33", (await app.FirmwareObservable(Golf).Timeout(TimeSpan.FromSeconds(5))).Model);
        // Van is not in reach, so the observable errors or times out, and ThrowsAnyAsync accepts
        // either.
        await Assert.ThrowsAnyAsync<Exception>(async () => await app.FirmwareObservable(Van).Timeout(TimeSpan.FromSeconds(5)));
    }

    [Fact]
    public async Task Download_and_install_raise_the_firmware_with_progress()
    {
        var app = await LoggedIn();
        // A firmware id not offered for this lock gives a null model and a "No firmware" message.
        var other = await app.DownloadFirmwareAsync(Golf, "fw-87-wma30-2000001");
        Assert.Null(other.Model);
        Assert.Contains("No firmware", other.Message);

        var package = await app.DownloadFirmwareAsync(Golf, "fkfw1-35");
        var percents = new List<int>();
        Assert.True((await app.InstallFirmwareAsync(Golf, package.Model, percents.Add)).Model);
        // The values match 100·n/8 rounded down for n = 1 to 8. For example, n = 3 gives 37.5,
        // which becomes 37.
        Assert.Equal(new[] { 12, 25, 37, 50, 62, 75, 87, 100 }, percents);
        Assert.Equal("35", (await app.FirmwareObservable(Golf).Timeout(TimeSpan.FromSeconds(5))).Model);

        // Scanning stops as the upload ends, so the box is not seen again: the install still ends.
        var install = app.InstallFirmwareAsync(Golf, package.Model, percent => { if (percent == 100) app.StopScanning(); });
        // Allows one minute, since the install has to finish without the box being seen again.
        Assert.True((await install.WaitAsync(TimeSpan.FromMinutes(1))).Model);
    }

    [Fact]
    public void Lock_ids_and_status_codes_convert_for_the_SDK()
    {
        // The SDK form is the bytes 4 and 0 followed by the four id bytes, base64-encoded.
        // Lower-case hex, a short id and null each give an empty string.
        Assert.Equal(Convert.ToBase64String(new byte[] { 4, 0, 0xC3, 0x06, 0x48, 0xD5 }), ObrevanServiceProvider.ConvertPrettyFormatToBase64Format(Golf));
        Assert.Equal("", ObrevanServiceProvider.ConvertPrettyFormatToBase64Format("c3-06-48-d5"));
        Assert.Equal("", ObrevanServiceProvider.ConvertPrettyFormatToBase64Format("C3-06-4"));
        Assert.Equal("", ObrevanServiceProvider.ConvertPrettyFormatToBase64Format(null));
        Assert.Equal(StatusCode.LockCommandResultUnauthorized, ObrevanServiceProvider.StatusCode2StatusCode(605));
        Assert.Equal(StatusCode.UserCommandResultLockDateTimeInvalid, ObrevanServiceProvider.StatusCode2StatusCode(708));
        // 605 and 708 map to named codes, and a code such as 999 falls back to Success.
        Assert.Equal(StatusCode.Success, ObrevanServiceProvider.StatusCode2StatusCode(999));
    }
}
