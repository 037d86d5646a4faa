/*
 * Builds the app's real dependency container with test doubles in place of platform services,
 * points the common service locator at it, and hosts pages the way the app does. The VmApp doubles
 * and the TestApp they hold answer navigation, backend, storage and box access, so a test drives a
 * page and then reads their logs. LoggedIn signs in through the container's session before pages
 * that need data are resolved. Dispose releases the container before the doubles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Autofac;
using Autofac.Extras.CommonServiceLocator;
using CommonServiceLocator;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Build;
using MIDAVO.Digital.Mobile.Core.Service.Runtime;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Ralvador.Tests.Service;
using Ralvador.Tests.ViewModels;
using Xamarin.Forms;

namespace Ralvador.Tests.UI;

/// <summary>
/// 001's container, its Register override giving the platform parts that 010 gives (here the
/// doubles of VmApp and TestApp), behind the ServiceLocator; Xamarin.Forms set up by the Android
/// stand-in's Forms.Init.
/// </summary>
public sealed class UiApp : ContainerBuilderBase, IDisposable, IBuildInfoService, IRuntimeMonitor
{
    /// <summary>
    /// Field initializers run before the constructor body, so this exists when Build calls
    /// Register.
    /// </summary>
    public readonly VmApp Doubles = new();
    public readonly IContainer Container;

    /// <summary>
    /// Runs once per process, before any UiApp builds pages.
    /// </summary>
    static UiApp() => Xamarin.Forms.Platform.Android.Forms.Init(null, null);

    public UiApp()
    {
        Container = Build();
        // The locator is static and replaced by each new UiApp, so code that resolves through it
        // reaches this test's container.
        ServiceLocator.SetLocatorProvider(() => new AutofacServiceLocator(Container));
    }

    protected override void Register(ref ContainerBuilder b)
    {
        var app = Doubles.App;
        // One VmApp instance serves all these services, so the logs a test reads (navigation,
        // opened links, permission requests) are the ones this container writes to.
        b.RegisterInstance(Doubles).As(typeof(INavigationManager), typeof(IConnectionService), typeof(ISchedulerService), typeof(IUrlService), typeof(IPermissionService), typeof(ILocalNotificationService), typeof(IBluetoothScanner));
        b.RegisterInstance(Doubles.KeyBox).As<IKeyBoxService>();
        b.RegisterInstance(app).As(typeof(IConfigurationService), typeof(IHttpClientFactory), typeof(ISQLiteConnectionProvider), typeof(ISQLiteEventCacheConnectionProvider), typeof(ISQLiteLocationCacheConnectionProvider), typeof(ISQLiteLoggerConnectionProvider));
        b.RegisterInstance(app.Analytics).As<IAnalyticsService>();
        b.RegisterInstance(this).As<IBuildInfoService>().As<IRuntimeMonitor>();
        // Stubs registered by type are created by the container, one instance each.
        b.RegisterType<OAuthServiceStub>().As<IOAuthService>().SingleInstance();
        b.RegisterType<TestDevice>().As<IDevice>().SingleInstance();
        b.RegisterType<TestLocationService>().As<ILocationService>().SingleInstance();
        b.RegisterType<TestPushService>().As<IPushNotificationService>().SingleInstance();
    }

    public BuildInfo BuildInfo { get; } = new(Platform.Android, Stage.Prod);
    /// <summary>
    /// The runtime check reports a state with a null value, and Start returns a stream that never
    /// emits.
    /// </summary>
    public Task<RuntimeState> CheckAsync() => Task.FromResult(new RuntimeState(null));
    public IObservable<RuntimeState> Start() => Observable.Never<RuntimeState>();
    public void Stop() { }

    /// <summary>Signs user 7 in through the container's session, with the given cars; the first is selected.</summary>
    public async Task<UiApp> LoggedIn(params CarModel[] cars)
    {
        // Replies are registered before LoginAsync so they are in place when the session asks for
        // the user and cars.
        Doubles.App.Backend.Reply("GET users/oid/" + TestApp.ObjectId, TestApp.User());
        Doubles.App.Backend.Reply("GET users/7/cars", cars);
        Doubles.App.Backend.Reply("GET users/7/cars/future", Array.Empty<CarModel>());
        var session = Container.Resolve<ISessionService>();
        await session.LoginAsync();
        // When no cars are given, no car is selected.
        if (cars.Length > 0) session.SelectCar(cars[0].Id);
        return this;
    }

    /// <summary>The page as 010 hosts it: resolved with its view model, which it shows.</summary>
    public (TPage Page, TViewModel ViewModel) Page<TPage, TViewModel>() where TPage : Page
    {
        var viewModel = Container.Resolve<TViewModel>();
        // The view model is passed as the constructor argument named viewModel, so the page gets
        // the same instance the test receives.
        var page = Container.Resolve<TPage>(new NamedParameter("viewModel", viewModel));
        // Set only when the page has not bound itself.
        page.BindingContext ??= viewModel;
        return (page, viewModel);
    }

    /// <summary>The page's elements, depth first; a lazy view's content once loaded.</summary>
    public static IEnumerable<Element> All(Element element) =>
        new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(All));

    /// <summary>
    /// Filters the walk to one type. Each element comes before its logical children, so Last and
    /// list indexes follow tree order.
    /// </summary>
    public static IEnumerable<T> All<T>(Element element) => All(element).OfType<T>();

    public void Dispose()
    {
        // The container goes first, before the doubles it holds.
        Container.Dispose();
        Doubles.Dispose();
    }
}
