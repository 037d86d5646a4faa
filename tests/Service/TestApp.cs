/*
 * Builds the app's service layer for tests: SQLite databases in a temp folder, an in-process fake
 * backend and stub platform services. FakeBackend stands in for the HTTP gateway: it answers each
 * request by its "METHOD path" key from replies that tests register, and records every request so
 * tests can assert on what was sent. TestApp creates the stores and services in dependency order
 * and acts as their connection provider, configuration and HTTP client factory. When given a
 * backend address, requests go over a real HttpClient to that address instead of the fake.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Global.Core.Common;
using MIDAVO.Digital.Global.Core.Common.App.DataAccess;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Backend;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Config;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Sync;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using Newtonsoft.Json;
using SQLite;
using IHttpClientFactory = MIDAVO.Digital.Mobile.Core.Service.Platform.IHttpClientFactory;

namespace Ralvador.Tests.Service;

/// <summary>
/// The backend as the tests set it up: replies per "METHOD path" (path below /app/v2/), wrapped
/// as the gateway wraps them; every request is recorded. Unknown paths get an empty 404.
/// </summary>
public class FakeBackend : HttpMessageHandler
{
    /// <summary>
    /// One handler per key; a later Reply or Answer for the same key replaces the earlier one.
    /// Reads and writes are locked because requests may come from the app's background threads.
    /// </summary>
    private readonly Dictionary<string, Func<string, HttpResponseMessage>> _routes = new();
    /// <summary>
    /// Each entry holds the request key and its raw body text, in arrival order; lock the list
    /// before reading it directly.
    /// </summary>
    public readonly List<(string Key, string Body)> Requests = new();
    /// <summary>
    /// While true, requests throw before they are recorded, so calls made offline do not show up in
    /// Sent.
    /// </summary>
    public bool Offline;

    /// <summary>
    /// A fixed answer that ignores the request body.
    /// </summary>
    public void Reply(string key, object data, string error = null, HttpStatusCode code = HttpStatusCode.OK) =>
        Answer(key, _ => (data, error, code));

    /// <summary>
    /// The answer is built from the request body on each call. The result status is Ok only when
    /// error is null, and the data is serialized to JSON text inside the result, which is
    /// serialized again; Reply(key, new[] { 1 }) carries the text "[1]" as the data.
    /// </summary>
    public void Answer(string key, Func<string, (object Data, string Error, HttpStatusCode Code)> answer)
    {
        lock (_routes) _routes[key] = body =>
        {
            var (data, error, code) = answer(body);
            var result = new HttpClientResult(error == null ? ResultStatus.Ok : ResultStatus.Error, error, data == null ? null : JsonConvert.SerializeObject(data));
            return new HttpResponseMessage(code) { Content = new StringContent(JsonConvert.SerializeObject(result)) };
        };
    }

    public List<(string Key, string Body)> Sent(string key)
    {
        // Returns a copy, so later requests do not change a list a test is holding.
        lock (Requests) return Requests.FindAll(x => x.Key == key);
    }

    /// <summary>Every request so far; the app's background work may be adding more.</summary>
    public List<(string Key, string Body)> AllSent()
    {
        lock (Requests) return new List<(string Key, string Body)>(Requests);
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        if (Offline) throw new HttpRequestException("no network");
        var key = request.Method + " " + request.RequestUri!.AbsolutePath.Substring("/app/v2/".Length);
        // The body is read once and the same text is both recorded and passed to the handler.
        var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
        lock (Requests) Requests.Add((key, body));
        Func<string, HttpResponseMessage> route;
        lock (_routes) _routes.TryGetValue(key, out route);
        // A key with no handler gets a 404 with empty content rather than a wrapped result.
        return route?.Invoke(body) ?? new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent("") };
    }
}

/// <summary>
/// Records only event names and exceptions, dropping properties; locked because the app may track
/// from background threads.
/// </summary>
public class TestAnalytics : AnalyticsServiceBase
{
    public readonly List<string> Events = new();
    public readonly List<Exception> Errors = new();
    protected override void TrackEventImpl(string name, Dictionary<string, string> properties) { lock (Events) Events.Add(name); }
    protected override void TrackErrorImpl(Exception exception, Dictionary<string, string> properties) { lock (Errors) Errors.Add(exception); }
}

/// <summary>
/// A device with a fixed user agent of "tests".
/// </summary>
public class TestDevice(IDatabase database) : DeviceBase(database)
{
    public override string UserAgent => "tests";
}

/// <summary>
/// Background tracking is never started; both calls report false.
/// </summary>
public class TestLocationService(IAnalyticsService analytics, ICarService carService, ILocationCache cache) : LocationServiceBase(analytics, carService, cache)
{
    public override Task<bool> StartBackgroundTrackingAsync(int carId) => Task.FromResult(false);
    public override Task<bool> StopBackgroundTrackingAsync() => Task.FromResult(false);
}

/// <summary>
/// A push service that registers as the Ralvador Android receiver.
/// </summary>
public class TestPushService(IUserService userService, IUserSettings userSettings)
    : PushNotificationServiceBase(userService, userSettings, PushNotificationReceiverType.RalvadorAndroid);

/// <summary>
/// The box side: which boxes are in reach, and how often the app logged in and out.
/// </summary>
public class TestKeyBoxService : IKeyBoxService
{
    /// <summary>
    /// Tests add box ids here; IsBoxInReach only checks membership.
    /// </summary>
    public readonly HashSet<string> InReach = new();
    /// <summary>
    /// Counted on every call; both calls always succeed.
    /// </summary>
    public int Logins, Logouts;
    /// <summary>
    /// A subject that nothing here feeds, so no local keys are ever published.
    /// </summary>
    public IObservable<IEnumerable<LocalKeyInfo>> LocalKeysObservable { get; } = new Subject<IEnumerable<LocalKeyInfo>>();
    public event EventHandler OnBoxAvailabilityChanged;
    public Task<ServiceResult<bool>> LoginAsync() { Logins++; return Task.FromResult(new ServiceResult<bool>(true)); }
    public Task<ServiceResult<bool>> LogoutAsync() { Logouts++; return Task.FromResult(new ServiceResult<bool>(true)); }
    public bool IsBoxInReach(string boxId) => InReach.Contains(boxId);
    /// <summary>
    /// Scanning, triggering, firmware and local-key work all throw NotSupportedException, so a test
    /// that reaches them fails at once instead of waiting on a box.
    /// </summary>
    public void StartScanning() => throw new NotSupportedException();
    public void StopScanning() => throw new NotSupportedException();
    public IObservable<ServiceResult<BoxResult>> TriggerBoxObservable(string boxId, string customCommandData) => throw new NotSupportedException();
    public IObservable<ServiceResult<string>> FirmwareObservable(string boxId) => throw new NotSupportedException();
    public void PollForNotifications(Action onCompleted) => throw new NotSupportedException();
    public void QueryLocalKeys(Action<IList<LocalKeyInfo>> onCompleted) => throw new NotSupportedException();
    public void UpdateLocalKeyInformation() => throw new NotSupportedException();
    public Task<ServiceResult<object>> DownloadFirmwareAsync(string boxId, string firmwareId) => throw new NotSupportedException();
    public Task<ServiceResult<bool>> InstallFirmwareAsync(string boxId, object firmwarePackage, Action<int> percentProgressCallback) => throw new NotSupportedException();
}

/// <summary>
/// The service layer joined as the app's container joins it, on databases in a temp folder and
/// the fake backend (or, given its address, the stand-in backend) behind 012's ApimHttpClient.
/// </summary>
public sealed class TestApp : IDisposable, ISQLiteConnectionProvider, ISQLiteEventCacheConnectionProvider,
    ISQLiteLocationCacheConnectionProvider, ISQLiteLoggerConnectionProvider, IConfigurationService, IHttpClientFactory
{
    /// <summary>
    /// The Azure object id used in user paths and by User().
    /// </summary>
    public const string ObjectId = "59922ab8-cfe7-4661-95b6-e91974e44b26";
    /// <summary>
    /// A fresh folder per instance, so instances never share databases; Dispose deletes it.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory("ralvador").FullName;
    private readonly string _backendUri;

    public readonly FakeBackend Backend = new();
    public readonly TestAnalytics Analytics = new();
    public readonly TestKeyBoxService KeyBox = new();
    public readonly Database Database;
    public readonly EventCache EventCache;
    public readonly AppApimDataFactory DataFactory;
    public readonly CarService CarService;
    public readonly UserService UserService;
    public readonly InvitedUserService InvitedUserService;
    public readonly UserSettings UserSettings;
    public readonly TestPushService Push;
    public readonly SessionService Session;

    /// <summary>
    /// Services are built after the stores they use. When keyBox is given, the session uses it, and
    /// the KeyBox field's reach set and counters are not used.
    /// </summary>
    public TestApp(IOAuthService oAuthService = null, string backendUri = null, IKeyBoxService keyBox = null)
    {
        _backendUri = backendUri;
        oAuthService ??= new OAuthServiceStub();
        Database = new Database(this);
        EventCache = new EventCache(this);
        var locationCache = new LocationCache(this);
        var device = new TestDevice(Database);
        // This instance is both the configuration and the HTTP client factory, so the base address
        // and the fake backend come from here.
        DataFactory = new AppApimDataFactory(new AppApimHttpClient(this, device, this));
        CarService = new CarService(DataFactory, Database, Analytics, device);
        UserService = new UserService(DataFactory, Database, oAuthService, Analytics);
        InvitedUserService = new InvitedUserService(DataFactory, Database, Analytics);
        UserSettings = new UserSettings(Database);
        Push = new TestPushService(UserService, UserSettings);
        var location = new TestLocationService(Analytics, CarService, locationCache);
        Session = new SessionService(oAuthService, UserService, keyBox ?? KeyBox, CarService, InvitedUserService, Database,
            new DynamicConfigService(DataFactory, Database, Analytics), new DataSyncService(EventCache, locationCache, CarService, Analytics),
            location, Push, UserSettings, new AppSettings(Database), Analytics, device, new Logger(this));
        // Set last because Analytics is needed to build the session, which analytics in turn
        // refers back to.
        Analytics.SessionService = Session;
    }

    /// <summary>
    /// A car with a box product and a hardware product; the box's id is padded to two digits, so
    /// Car(5) gets "00-00-00-05" and Car(11) gets "00-00-00-11".
    /// </summary>
    public static CarModel Car(int id) => new()
    {
        Id = id, Name = $"car {id}",
        ProductAssignments = new List<Product>
        {
            new() { UniqueId = $"00-00-00-{id:00}", Type = new ProductType { Id = MIDAVO.Digital.Mobile.Core.Enums.ProductTypes.Box } },
            new() { Type = new ProductType { Id = MIDAVO.Digital.Mobile.Core.Enums.ProductTypes.Hardware } }
        }
    };

    public static UserModel User(int id = 7) => new() { Id = id, AzureId = ObjectId, FirstName = "Ada", EmailAddress = "ada@example.org" };

    /// <summary>
    /// Each call opens a new connection to the named file in the temp folder.
    /// </summary>
    private SQLiteConnection Open(string name) => new(Path.Combine(_dir, name));
    public SQLiteConnection GetConnection() => Open("app.db");
    public SQLiteConnection GetEventCacheConnection() => Open("events.db");
    public SQLiteConnection GetLocationCacheConnection() => Open("locations.db");
    public SQLiteConnection GetLoggerConnection() => Open("log.db");
    /// <summary>
    /// Without a backend address, the client runs on the shared FakeBackend, and false keeps
    /// disposing a client from disposing it; with an address, a plain client makes real requests.
    /// </summary>
    public HttpClient Create() => _backendUri == null ? new(Backend, false) : new();

    /// <summary>
    /// Used as the base address for requests; the fake only reads the path, so the host only
    /// matters for a real backend.
    /// </summary>
    public string ApiManagementBaseUri => _backendUri ?? "http://127.0.0.1:5005";
    public string ApiManagementSubscriptionKey => "local-stand-in-key";
    public string B2CClientId => null;
    public string B2CUserFlowSignUpSignIn => null;
    public string B2CUserFlowPasswordReset => null;
    public string B2CAuthority => null;
    public string ObrevanServiceBaseUrl => null;
    public string ObrevanTenantId => null;
    /// <summary>
    /// With no backend address this is just "/connect/token", because appending to null gives the
    /// suffix alone.
    /// </summary>
    public string ObrevanTokenUrl => _backendUri + "/connect/token";
    public string ObrevanBleUuid => null;
    public string LatestFirmwareVersion => null;
    public long LatestFirmwareVersionCode => 0;
    /// <summary>
    /// Returns the link unchanged, so shared invitation text is just the link.
    /// </summary>
    public string InvitationTemplate(string link) => link;

    public void Dispose()
    {
        // A folder still in use is left behind rather than failing the test.
        try { Directory.Delete(_dir, true); } catch (IOException) { }
    }
}
