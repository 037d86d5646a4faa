/*
 * Sets up the Android application process and runs a periodic background sync for it. OnCreate
 * builds the Autofac container, exposes it through the common service locator, initialises the UI,
 * image, messaging, push, analytics and Branch libraries, then resolves core services and hands
 * them to the inherited Obrevan initialisation. Foreground state is tracked in IsAppInForeground:
 * an activity resume sets it, and the UiHidden trim level clears it. Going to the background
 * schedules a repeating alarm that broadcasts to DataSync. Returning cancels that alarm and
 * re-registers for push. DataSync does its work only while the app is still in the background.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Autofac.Extras.CommonServiceLocator;
using BranchXamarinSDK;
using CommonServiceLocator;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Messaging;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.PushNotifications;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk;
using Xamarin.Essentials;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using FFImageLoading;
using FFImageLoading.Forms.Platform;
using Plugin.FirebasePushNotification;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Sync;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App {
    /// <summary>
    /// Xamarin.Android turns this attribute into the manifest's application entry, and LargeHeap
    /// asks Android for a bigger managed heap for the process.
    /// </summary>
    [Application(
        Label = "ralvador",
        Icon = "@mipmap/ic_launcher",
        RoundIcon = "@mipmap/ic_launcher_round",
        Theme = "@style/SplashTheme",
        AllowBackup = true,
        LargeHeap = true
    )]
    [MetaData("io.branch.sdk.auto_link_disable", Value = "false")]
    [MetaData("io.branch.sdk.TestMode", Value = "false")]
    [MetaData("io.branch.sdk.BranchKey", Value = "YOUR_BRANCH_KEY")]
    [MetaData("com.google.android.maps.v2.API_KEY", Value = "YOUR_GOOGLE_MAPS_API_KEY") ]
    public class MainApplication : ObrevanServiceApplication, IApplicationState {
        private const string AppCenterKey = "YOUR_APPCENTER_SECRET";

        /// <summary>
        /// Xamarin.Android calls this constructor to wrap the Java-side application object, so it
        /// must stay even though it does nothing.
        /// </summary>
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Null until OnCreate builds it, and set only there, so nothing may resolve services
        /// before OnCreate runs.
        /// </summary>
        public IContainer Container { get; private set; }

        /// <summary>
        /// Starts false, becomes true on an activity resume and false again on UiHidden; DataSync
        /// reads it to skip work while the UI is visible.
        /// </summary>
        public bool IsAppInForeground { get; private set; }

        public override void OnCreate() {

            base.OnCreate();

            // Setup dependency injection container
            this.Container = new ContainerBuilder(this).Build();

            // Setup CommonService locator
            var csl = new AutofacServiceLocator(Container);
            // Service lookups in OnTrimMemory, UpdatePushNotificationToken and DataSync go through
            // ServiceLocator.Current, so they depend on this provider being set.
            ServiceLocator.SetLocatorProvider(() => csl);

            Xamarin.Essentials.Platform.Init(this);
            // Also fires on the very first resume, because the flag starts false, so a launch also
            // cancels any sync alarm and refreshes the push registration.
            Xamarin.Essentials.Platform.ActivityStateChanged += (sender, args) => {
                if (args.State == ActivityState.Resumed) {
                    if (!this.IsAppInForeground) {
                        this.StopBackgroundSync();

                        // When app is switch from background to foreground we register
                        // again at the NH to be sure that we are notified if there was
                        // a change
                        this.UpdatePushNotificationToken();
                    }
                    // Set after the check so the stop-sync and re-register steps run once per
                    // background-to-foreground transition, not on every resume.
                    this.IsAppInForeground = true;
                }
            };

            // A delegate rather than an activity is passed, so dialogs use whichever activity is
            // current when they open.
            Acr.UserDialogs.UserDialogs.Init(() => Xamarin.Essentials.Platform.CurrentActivity);
            ImageService.Instance.Initialize();

            CachedImageRenderer.Init(true);

            CrossMessaging.Current.Settings().Email.UseStrictMode = true;

            // Notification channels only exist from Android 8 (API 26), so the default channel id
            // and name are set only there.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O) {
                FirebasePushNotificationManager.DefaultNotificationChannelId = "DefaultChannel";
                FirebasePushNotificationManager.DefaultNotificationChannelName = "General";
            }

            // Set the Activity we will receive a callback for data payload received
            FirebasePushNotificationManager.NotificationActivityType = typeof(StartupActivity);

            FirebasePushNotificationManager.Initialize(this, new PushNotificationHandler(Android.App.Application.Context, this));

            // AppCenter, with Analytics and Crashes, starts only when the key constant is not null
            // or empty.
            if (!string.IsNullOrEmpty(AppCenterKey)) {
                AppCenter.Start(AppCenterKey, typeof(Analytics), typeof(Crashes));
            }

            Task.Run(async () => {
                var appCenterInstallationId = await AppCenter.GetInstallIdAsync();
            });

            // Get an instance of the singleton Branch object
            // and init Branch
            BranchAndroid.GetAutoInstance(ApplicationContext);

            // Find basic services, we provide to the session
            var sessionService = Container.Resolve<ISessionService>();
            var analyticsService = Container.Resolve<IAnalyticsService>();
            var connectionService = Container.Resolve<IConnectionService>();
            var locationService = Container.Resolve<ILocationService>();

            // The analytics service receives its session, connection and location services as
            // properties, so these assignments must come before it is used.
            analyticsService.SessionService = sessionService;
            analyticsService.ConnectionService = connectionService;
            analyticsService.LocationService = locationService;

            // These are inherited members, filled from the container before Initialize below needs
            // them.
            SessionService = sessionService;
            AnalyticsService = analyticsService;
            ConnectionService = connectionService;
            Logger = Container.Resolve<ILogger>();
            Database = Container.Resolve<IDatabase>();
            BluetoothScanner = Container.Resolve<IBluetoothScanner>();

            // Requirements for obrevan
            var configurationService = Container.Resolve<IConfigurationService>();
            var accessTokenProvider = Container.Resolve<IObrevanAccessTokenProvider>();
            var baseurl = configurationService.ObrevanServiceBaseUrl;
            // The static token URL is set before Initialize so any token exchange started during
            // initialisation uses the configured endpoint.
            MIDAVO.Digital.Mobile.Core.Service.Auth.ObrevanTokenExchangeManager.TokenUrl = configurationService.ObrevanTokenUrl;
            // Called last because it consumes the services, configuration and token provider
            // resolved above.
            this.Initialize(this, configurationService, accessTokenProvider, baseurl);
        }

        /// <summary>
        /// Every level passes through to base.OnTrimMemory after the app-specific handling.
        /// </summary>
        public override void OnTrimMemory(TrimMemory level) {
            switch (level) {
                // At each background or running pressure level, the image memory cache is dropped
                // and a forced full garbage collection runs.
                case TrimMemory.Background:
                case TrimMemory.Moderate:
                case TrimMemory.Complete:
                    ImageService.Instance.InvalidateMemoryCache();
                    System.GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                    break;
                case TrimMemory.RunningModerate:
                case TrimMemory.RunningLow:
                case TrimMemory.RunningCritical:
                    ImageService.Instance.InvalidateMemoryCache();
                    System.GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                    break;
                // UiHidden means all of the app's UI has gone out of view; key scanning and
                // delayed sync stop, and the alarm-driven background sync takes over.
                case TrimMemory.UiHidden:
                    this.IsAppInForeground = false;
                    ServiceLocator.Current.GetInstance<IKeyBoxService>().StopScanning();
                    ServiceLocator.Current.GetInstance<IDataSyncService>().StopDelayed();
                    this.StartBackgroundSync();
                    break;
            }

            base.OnTrimMemory(level);
        }

        /// <summary>
        /// Does nothing unless the push service is the concrete PushNotificationService, a user is
        /// logged in and the session has a user; then it registers with that user's AzureId.
        /// </summary>
        private void UpdatePushNotificationToken() {
            var pushNotificationService = ServiceLocator.Current.GetInstance<IPushNotificationService>() as PushNotificationService;
            if (pushNotificationService != null) {
                var sessionService = ServiceLocator.Current.GetInstance<ISessionService>();
                if (sessionService != null && sessionService.UserIsLoggedIn) {
                    var user = sessionService.Session?.User;
                    if (user != null) {
                        pushNotificationService.RegisterAsync(user.AzureId);
                    }
                }
            }
        }

        private void StartBackgroundSync() {
            try {
                var pendingIntent = GetSyncIntent();
                // Example: if ElapsedRealtime is 1,000,000 ms, the first alarm is due at 2,800,000
                // ms (30 minutes later) and then repeats every 28,800,000 ms (8 hours).
                var firstTime = SystemClock.ElapsedRealtime() + (long)TimeSpan.FromMinutes(30).TotalMilliseconds;
                var interval = (long)TimeSpan.FromHours(8).TotalMilliseconds;
                var alarmManager = GetSystemService(AlarmService).JavaCast<AlarmManager>();
                // ElapsedRealtimeWakeup can wake the device, and inexact repeating lets Android
                // batch the alarm with others, so the times are approximate.
                alarmManager?.SetInexactRepeating(AlarmType.ElapsedRealtimeWakeup, firstTime, interval, pendingIntent);
            }
            catch (Exception ex) {
                // Ignore this silently
            }
        }

        private void StopBackgroundSync() {
            try {
                // Cancel matches alarms by an equivalent pending intent, meaning the same request
                // code and target receiver, so a freshly built one identifies the alarm set in
                // StartBackgroundSync.
                var pendingIntent = GetSyncIntent();
                if(pendingIntent != null) {
                    var alarmManager = GetSystemService(AlarmService).JavaCast<AlarmManager>();
                    alarmManager?.Cancel(pendingIntent);
                }
            }
            catch (Exception ex) {
                // Ignore this silently
            }
        }

        private PendingIntent GetSyncIntent() {
            var intent = new Android.Content.Intent(this, typeof(DataSync));
            // Android 12 (API 31) requires every pending intent to declare its mutability, so
            // Immutable is added there. CancelCurrent discards an existing matching pending intent
            // before creating a new one.
            var flags = Build.VERSION.SdkInt >= BuildVersionCodes.S ? PendingIntentFlags.CancelCurrent | PendingIntentFlags.Immutable : PendingIntentFlags.CancelCurrent;
            // DataSync.Id serves as the request code, so start and stop always build matching
            // intents.
            var pendingIntent = PendingIntent.GetBroadcast(this, DataSync.Id, intent, flags);
            return pendingIntent;
        }
    }

    /// <summary>
    /// The attribute adds this receiver to the manifest so the alarm broadcast can reach it.
    /// </summary>
    [BroadcastReceiver]
    public class DataSync : BroadcastReceiver {

        public const int Id = 906090;

        public override void OnReceive(Android.Content.Context context, Android.Content.Intent intent) {
            // If the context's application is not MainApplication, or the app is in the
            // foreground, the broadcast is ignored.
            var app = context.ApplicationContext as MainApplication;
            if (app != null) {
                if (!app.IsAppInForeground) {
                    var eventCache = ServiceLocator.Current.GetInstance<IEventCache>();
                    var carService = ServiceLocator.Current.GetInstance<ICarService>();
                    var analyticsService = ServiceLocator.Current.GetInstance<IAnalyticsService>();

                    // Pending car events in the cache are dispatched through the car service, with
                    // analytics passed along.
                    var dispatcher = new CarEventDispatcher(eventCache, carService, analyticsService);
                    dispatcher.DispatchAll();

                    var keyboxService = ServiceLocator.Current.GetInstance<IKeyBoxService>();
                    // The callback ignores its keys argument and reads keys and cars from the
                    // database. It builds the status list as of now and posts one local
                    // notification if any key is in Error status.
                    keyboxService.QueryLocalKeys(keys => {
                            var db = ServiceLocator.Current.GetInstance<IDatabase>();
                            var locals = db.GetLocalKeyInfos();
                            var cars = db.GetCars();

                            var items = DigitalKeyViewModel.CreateKeyStatusList(DateTimeOffset.Now, cars, locals);
                            var inerror = items.Any(x => x.Status == DigitalKeyViewModel.DigitalKeyListItem.KeyStatus.Error);
                            if (inerror) {
                                var localNotificationService = ServiceLocator.Current.GetInstance<ILocalNotificationService>();
                                localNotificationService.Notify();
                            }
                        }
                    );

                    // The car update runs on the thread pool, so OnReceive returns without waiting
                    // for it.
                    Task.Run(async () => {
                        var sessionService = ServiceLocator.Current.GetInstance<ISessionService>();
                        await sessionService.UpdateCarsAsync(true);
                    });
                }
            }
        }
    }
}
