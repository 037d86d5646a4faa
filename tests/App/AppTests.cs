/*
 * Runs the Android app end to end as AppHost starts it. Each test starts its own host, resolves
 * services from the app's Autofac container and acts on them. It then checks the result in
 * AndroidSystem's activities and services, the posted notifications, the event cache or a
 * Java-side call. The "App" collection keeps these tests from running in parallel, because the
 * host changes process-wide state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Autofac;
using Java.Interop;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Location;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.PushNotifications;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Profile;
using Xunit;

namespace Ralvador.Tests.App;

[Collection("App")]
public class AppTests
{
    [Fact]
    public async Task OnCreate_builds_the_container_with_the_app_as_lock_service_and_the_settings_file()
    {
        await using var host = await AppHost.Start();
        var c = host.App.Container;
        // Assert.Same, not IsType: the container must hand out the MainApplication instance itself
        // as the lock service.
        Assert.Same(host.App, c.Resolve<IKeyBoxService>());
        Assert.IsType<OAuthServiceStub>(c.Resolve<IOAuthService>());
        Assert.Equal("local-stand-in-key", c.Resolve<IConfigurationService>().ApiManagementSubscriptionKey);
        // TokenUrl is read statically, so this checks that it holds the configured token address
        // once the app has started.
        Assert.Equal(c.Resolve<IConfigurationService>().ObrevanTokenUrl, ObrevanTokenExchangeManager.TokenUrl);
    }

    [Fact]
    public async Task NavigationManager_starts_the_mapped_activity_and_closes_the_flow_screen_behind()
    {
        await using var host = await AppHost.Start();
        // A screen is put on the stack first, so the later check can see which activities stay
        // behind the navigation.
        AndroidSystem.StartActivity(new Intent(host.App, typeof(ChangePasswordActivity)));
        var nav = host.App.Container.Resolve<INavigationManager>();

        await nav.NavigateToAsync<LoginViewModel>(payload: "register");
        Assert.IsType<LoginActivity>(AndroidSystem.Current);
        Assert.Equal("register", AndroidSystem.Current.Intent.GetStringExtra(LoginActivity.ExtraAuthType));

        await nav.NavigateToAsync<PermissionsViewModel>();
        // LoginActivity is no longer listed: navigating onwards closed it, while the screen opened
        // before it stays.
        Assert.Equal(new[] { typeof(ChangePasswordActivity), typeof(FormsCommonActivity) }, AndroidSystem.Activities.Select(a => a.GetType()));

        await nav.NavigateToAsync<EditCarViewModel>();
        Assert.IsType<FormsCommonActivity>(AndroidSystem.Current);
    }

    [Fact]
    public async Task DataSync_in_background_sends_the_cached_events()
    {
        await using var host = await AppHost.Start();
        var cache = host.App.Container.Resolve<IEventCache>();
        cache.CreateOrUpdate(new CarEventModel { CarId = 501, UserId = 1001, Type = EventType.DoorsLocked, Created = DateTime.Now, Payload = new EventPayload() });

        AndroidSystem.SendBroadcast(new Intent(host.App, typeof(DataSync)));

        // No wait follows the broadcast, so the cached event must already be sent and removed by
        // the time SendBroadcast returns.
        Assert.Empty(cache.GetAll());
    }

    [Fact]
    public async Task Background_tracking_started_again_right_after_a_stop_keeps_recording()
    {
        await using var host = await AppHost.Start();
        var location = host.App.Container.Resolve<ILocationService>();

        // The stop and the second start follow each other with no pause. After a second the
        // geolocator must still be listening and BackgroundLocationService still running, so the
        // stop must not undo the new start.
        await location.StartBackgroundTrackingAsync(501);
        await location.StopBackgroundTrackingAsync();
        await location.StartBackgroundTrackingAsync(502);
        await Task.Delay(1000);

        Assert.True(Plugin.Geolocator.CrossGeolocator.Current.IsListening);
        Assert.Contains(AndroidSystem.Services, s => s is BackgroundLocationService);
        await location.StopBackgroundTrackingAsync();
    }

    [Fact]
    public async Task A_push_in_background_becomes_a_local_notification_that_opens_the_app()
    {
        await using var host = await AppHost.Start();
        var handler = new PushNotificationHandler(host.App, host.App);

        handler.OnReceived(new Dictionary<string, object> { ["msg_type"] = 1, ["title"] = "Key", ["body"] = "Your key was renewed" });

        // Single: exactly one notification is posted, and its content intent must open
        // StartupActivity.
        var posted = ((NotificationManager)host.App.GetSystemService(Context.NotificationService)).Active.Values.Single();
        Assert.Equal("Your key was renewed", posted.Text);
        Assert.Equal(typeof(StartupActivity), posted.ContentIntent.Intent.Component);
    }

    /// <summary>
    /// Callback for the lock SDK wrapper's IFunc that stores the object it is invoked with and
    /// returns it.
    /// </summary>
    private class Received : Java.Lang.Object, Com.Ralvador.Tapkeywrapperlib.IFunc
    {
        public Java.Lang.Object Value;
        public Java.Lang.Object Invoke(Java.Lang.Object p0) => Value = p0;
    }

    [Fact]
    public async Task The_lock_SDK_binding_ships_with_the_app_and_its_Java_objects_arrive_as_its_binding_types()
    {
        await using var host = await AppHost.Start();
        var received = new Received();

        // Calls invoke by its JNI name and signature with a Java object of the nested class
        // KeyManager$KeyChangedEvent.
        JavaSide.Call(received, "invoke.(Ljava/lang/Object;)Ljava/lang/Object;", new JavaObject("com/obrevan/mobile/manager/KeyManager$KeyChangedEvent"));

        // The object must arrive as the binding's own type, with the nested name flattened, from
        // the Obrevan.MobileLib.Binding assembly.
        Assert.Equal("Com.Obrevan.Mobile.Manager.KeyManagerKeyChangedEvent, Obrevan.MobileLib.Binding", received.Value.GetType().FullName + ", " + received.Value.GetType().Assembly.GetName().Name);
    }
}
