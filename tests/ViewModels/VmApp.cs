/*
 * Builds the dependency world that view model tests run in, as an Autofac container that also
 * becomes the process-wide ServiceLocator. VmApp itself answers the navigation, connectivity,
 * scheduler, URL, permission, notification and Bluetooth interfaces by recording calls into public
 * lists or counters, or returning fixed values. TestApp's services and a VmKeyBox are registered
 * as ready instances, so tests and view models share the same objects. LoggedIn queues backend
 * replies before logging in, and Until polls for asynchronous effects. VmKeyBox keeps local keys,
 * boxes in reach, triggers and firmware in plain fields that tests set directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Autofac;
using Autofac.Extras.CommonServiceLocator;
using Autofac.Features.ResolveAnything;
using CommonServiceLocator;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Ralvador.Tests.Service;
using Xamarin.Essentials;

namespace Ralvador.Tests.ViewModels;

/// <summary>
/// The view models' world: the 015 services of TestApp (fake backend), the real Dialogs on the
/// Acr stand-in, and small doubles of the platform parts that 010 and 011 provide, in an Autofac
/// container behind the ServiceLocator as the app's container is.
/// </summary>
public sealed class VmApp : IDisposable, INavigationManager, IConnectionService, ISchedulerService, IUrlService,
    IPermissionService, ILocalNotificationService, IBluetoothScanner
{
    public readonly VmKeyBox KeyBox = new();
    public readonly TestApp App;
    public readonly IContainer Container;
    public readonly List<string> Navigation = new();
    public readonly List<string> Opened = new();
    public bool Connected = true, PermissionsGranted = true;
    public int PermissionRequests;

    public VmApp()
    {
        // The same KeyBox is handed to TestApp and registered below, so both sides see one set of
        // keys and triggers.
        App = new TestApp(keyBox: KeyBox);
        // DialogLog and LaunchLog are cleared here so each new VmApp starts with empty logs.
        DialogLog.Clear();
        LaunchLog.Clear();
        var b = new ContainerBuilder();
        // Lets any concrete class, such as a view model, resolve without its own registration,
        // with its constructor dependencies filled from the registrations below.
        b.RegisterSource(new AnyConcreteTypeNotAlreadyRegisteredSource());
        // One instance serves all seven interfaces, so what a view model does through any of them
        // lands in this object's lists and counters.
        b.RegisterInstance(this).As(typeof(INavigationManager), typeof(IConnectionService), typeof(ISchedulerService), typeof(IUrlService), typeof(IPermissionService), typeof(ILocalNotificationService), typeof(IBluetoothScanner));
        b.RegisterInstance(KeyBox).As<IKeyBoxService>();
        b.RegisterInstance(App).As<IConfigurationService>();
        b.RegisterInstance(App.Session).As<ISessionService>();
        b.RegisterInstance(App.CarService).As<ICarService>();
        b.RegisterInstance(App.UserService).As<IUserService>();
        b.RegisterInstance(App.InvitedUserService).As<IInvitedUserService>();
        b.RegisterInstance(App.UserSettings).As<IUserSettings>();
        b.RegisterInstance(App.Analytics).As<IAnalyticsService>();
        b.RegisterInstance(App.EventCache).As<IEventCache>();
        b.RegisterInstance(App.Database).As<IDatabase>();
        // These lambda registrations and the Dialogs type registration use Autofac's default
        // lifetime, so each resolve builds a fresh instance over the shared TestApp services.
        b.Register(_ => new FirmwareService(App.DataFactory)).As<IFirmwareService>();
        b.Register(_ => new LabService(App.UserSettings)).As<ILabService>();
        b.Register(_ => new TestLocationService(App.Analytics, App.CarService, new LocationCache(App))).As<ILocationService>();
        b.RegisterType<Dialogs>().As<IDialogs>();
        Container = b.Build();
        // The locator provider is process-wide: code resolving through ServiceLocator gets the
        // container of the most recently constructed VmApp.
        ServiceLocator.SetLocatorProvider(() => new AutofacServiceLocator(Container));
    }

    /// <summary>
    /// Concrete types resolve through the source above; an interface with no registration makes
    /// Resolve throw.
    /// </summary>
    public T Get<T>() => Container.Resolve<T>();

    /// <summary>Signs in user 7 with the given cars, as SessionServiceTests does.</summary>
    public async Task<VmApp> LoggedIn(params CarModel[] cars)
    {
        // Replies are queued before LoginAsync because login issues these requests for user 7; the
        // future-cars request gets an empty array.
        App.Backend.Reply("GET users/oid/" + TestApp.ObjectId, TestApp.User());
        App.Backend.Reply("GET users/7/cars", cars);
        App.Backend.Reply("GET users/7/cars/future", Array.Empty<CarModel>());
        await App.Session.LoginAsync();
        // Returning this allows chaining, as in var vm = await new VmApp().LoggedIn(car).
        return this;
    }

    public static async Task Until(Func<bool> condition, int seconds = 10)
    {
        // The condition is checked before every 20 ms delay, so a condition already true returns
        // at once; with the default 10 seconds that is roughly 500 checks before TimeoutException.
        for (var end = DateTime.Now.AddSeconds(seconds); !condition(); await Task.Delay(20))
            if (DateTime.Now > end) throw new TimeoutException();
    }

    public Task NavigateToAsync<T>(string title = null, string payload = null) where T : ViewModelBase
    {
        // The title is ignored; NavigateToAsync of a view model named CarViewModel with payload
        // "5" records "CarViewModel 5", and with no payload just the type name.
        lock (Navigation) Navigation.Add(typeof(T).Name + (payload == null ? "" : " " + payload));
        return Task.CompletedTask;
    }

    public Task PopAsync()
    {
        lock (Navigation) Navigation.Add("Pop");
        return Task.CompletedTask;
    }

    public bool IsConnected => Connected;
    public string ConnectionTypes => "wifi";
    public string ConnectionType => "wifi";
    public string CurrentBandwidth => "";
    /// <summary>
    /// ImmediateScheduler runs scheduled work synchronously on the calling thread, so work a view
    /// model sends to the main thread runs inline.
    /// </summary>
    public IScheduler MainThreadScheduler => ImmediateScheduler.Instance;
    public bool CanOpen(string url) => true;
    public void Open(string url) => Opened.Add(url);
    public Task OpenAsync(string url) { Opened.Add(url); return Task.CompletedTask; }
    /// <summary>
    /// Only the Request methods bump PermissionRequests; the Check methods return
    /// PermissionsGranted without counting.
    /// </summary>
    public Task<bool> RequestBlePermissionsAsync() { PermissionRequests++; return Task.FromResult(PermissionsGranted); }
    public Task<bool> CheckBlePermissionsAsync() => Task.FromResult(PermissionsGranted);
    public Task<bool> RequestNotificationPermissionsAsync() { PermissionRequests++; return Task.FromResult(PermissionsGranted); }
    public Task<bool> CheckNotificationPermissionsAsync() => Task.FromResult(PermissionsGranted);
    public void Notify() { }
    public void ClearAll() { }
    public bool IsScanning => false;
    public void Start() { }
    public void Stop() { }
    public BoxDiscovery GetBoxDiscovery(string boxId) => null;
    /// <summary>
    /// Never emits nothing and never completes, so subscribers wait forever.
    /// </summary>
    public IObservable<BoxDiscovery> GetBoxDiscoveryObservable(string boxId) => Observable.Never<BoxDiscovery>();

    public void Dispose()
    {
        // The container is disposed before App.
        Container.Dispose();
        App.Dispose();
    }
}

/// <summary>
/// The lock box side until 011's lock stand-in lands: local keys, boxes in reach, what a trigger
/// answers, the installed firmware. Every trigger is recorded.
/// </summary>
public class VmKeyBox : IKeyBoxService
{
    public readonly List<LocalKeyInfo> Keys = new();
    public readonly HashSet<string> InReach = new();
    public readonly List<string> Triggered = new();
    public KeyBoxStatus Answer = KeyBoxStatus.Open;
    public string Firmware = "20";
    /// <summary>
    /// Starts with an empty list, and a BehaviorSubject replays its latest value, so a new
    /// subscriber gets the current keys immediately.
    /// </summary>
    private readonly BehaviorSubject<IEnumerable<LocalKeyInfo>> _keys = new(new List<LocalKeyInfo>());

    public IObservable<IEnumerable<LocalKeyInfo>> LocalKeysObservable => _keys;
    public event EventHandler OnBoxAvailabilityChanged;
    public Task<ServiceResult<bool>> LoginAsync() => Task.FromResult(new ServiceResult<bool>(true));
    public Task<ServiceResult<bool>> LogoutAsync() => Task.FromResult(new ServiceResult<bool>(true));
    public bool IsBoxInReach(string boxId) => InReach.Contains(boxId);
    public void StartScanning() { }
    public void StopScanning() { }
    public void PollForNotifications(Action onCompleted) => onCompleted();
    /// <summary>
    /// The callback runs synchronously with a copy, so a caller cannot change Keys through it.
    /// </summary>
    public void QueryLocalKeys(Action<IList<LocalKeyInfo>> onCompleted) => onCompleted(Keys.ToList());
    /// <summary>
    /// Editing Keys alone notifies no one; tests call this to push a copy of the current keys to
    /// subscribers.
    /// </summary>
    public void UpdateLocalKeyInformation() => _keys.OnNext(Keys.ToList());

    public IObservable<ServiceResult<BoxResult>> TriggerBoxObservable(string boxId, string customCommandData)
    {
        lock (Triggered) Triggered.Add(boxId);
        // Every trigger is recorded, even for boxes out of reach; only boxes in InReach get
        // Answer, others get TimeOut, and the result is emitted once synchronously.
        return Observable.Return(new ServiceResult<BoxResult>(new BoxResult(boxId, InReach.Contains(boxId) ? Answer : KeyBoxStatus.TimeOut)));
    }

    public IObservable<ServiceResult<string>> FirmwareObservable(string boxId) => Observable.Return(new ServiceResult<string>(Firmware));
    /// <summary>
    /// The firmware id itself serves as the package that InstallFirmwareAsync later casts to
    /// string.
    /// </summary>
    public Task<ServiceResult<object>> DownloadFirmwareAsync(string boxId, string firmwareId) => Task.FromResult(new ServiceResult<object>(firmwareId));

    public Task<ServiceResult<bool>> InstallFirmwareAsync(string boxId, object firmwarePackage, Action<int> percentProgressCallback)
    {
        percentProgressCallback(100);
        // Keeps the text after the last dash, so "box-21" becomes "21", and a package without a
        // dash is kept whole; a non-string package makes the cast throw.
        Firmware = ((string)firmwarePackage).Split('-').Last();
        return Task.FromResult(new ServiceResult<bool>(true));
    }
}
