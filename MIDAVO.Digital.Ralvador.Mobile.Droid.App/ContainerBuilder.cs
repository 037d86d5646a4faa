using Autofac;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Build;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.Runtime;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Platform.Bluetooth;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Platform.Db;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.PushNotifications;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Analytics;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Build;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Configuration;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Runtime;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.UI;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App
{
    /// <summary>
    /// The app's container: the shared registries of the bootstrapper plus the Android services.
    /// </summary>
    public class ContainerBuilder : ContainerBuilderBase
    {
        private readonly MainApplication _application;

        public ContainerBuilder(MainApplication application)
        {
            _application = application;
        }

        protected override void Register(ref Autofac.ContainerBuilder builder)
        {
            // The application is the lock service.
            builder.RegisterInstance(_application).As<IKeyBoxService>().ExternallyOwned();

            var configuration = new ConfigurationService();
            builder.RegisterInstance(configuration).As<IConfigurationService>();

            // Signing in goes through B2C only when the settings name a B2C client.
            if (string.IsNullOrEmpty(configuration.B2CClientId))
            {
                builder.RegisterType<OAuthServiceStub>().As<IOAuthService>().SingleInstance();
            }
            else
            {
                builder.RegisterType<B2CTokenProvider>().As<IOAuthService>().SingleInstance();
            }

            builder.RegisterType<SQLiteConnectionProvider>()
                .As<ISQLiteConnectionProvider>()
                .As<ISQLiteEventCacheConnectionProvider>()
                .As<ISQLiteLocationCacheConnectionProvider>()
                .As<ISQLiteLoggerConnectionProvider>()
                .SingleInstance();

            builder.RegisterType<NavigationManager>().As<INavigationManager>().SingleInstance();
            builder.RegisterType<AndroidDialogs>().As<IDialogs>().InstancePerDependency();
            builder.RegisterType<RuntimeMonitor>().As<IRuntimeMonitor>().SingleInstance();

            builder.RegisterType<AnalyticsService>().As<IAnalyticsService>().SingleInstance();
            builder.RegisterType<ObrevanAccessTokenProvider>().As<IObrevanAccessTokenProvider>().SingleInstance();
            builder.RegisterType<BuildInfoService>().As<IBuildInfoService>().SingleInstance();
            builder.RegisterType<ConnectionService>().As<IConnectionService>().SingleInstance();
            builder.RegisterType<Device>().As<IDevice>().SingleInstance();
            builder.RegisterType<HttpClientFactory>().As<IHttpClientFactory>().SingleInstance();
            builder.RegisterType<LocationService>().As<ILocationService>().SingleInstance();
            builder.RegisterType<PermissionService>().As<IPermissionService>().SingleInstance();
            builder.RegisterType<SchedulerService>().As<ISchedulerService>().SingleInstance();
            builder.RegisterType<UrlService>().As<IUrlService>().SingleInstance();
            builder.RegisterType<BluetoothScanner>().As<IBluetoothScanner>().SingleInstance();
            builder.RegisterType<PushNotificationService>().As<IPushNotificationService>().SingleInstance();
            builder.RegisterType<LocalNotificationService>().As<ILocalNotificationService>().SingleInstance();
        }
    }
}
