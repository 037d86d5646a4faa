/*
 * Registers the backend, session, settings and dialog services on the shared builder, each under
 * one interface. All but the dialogs are single instances, so one object per container serves
 * every consumer, while IDialogs is instance-per-dependency and each consumer gets its own. Build
 * runs this after the database registry and before the view model and view registries. Autofac
 * uses the last registration of a service as its default, so the app's Register override, called
 * after these, can replace any of them.
 */
using Autofac;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Config;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Backend.IntegrationTest;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Product;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Sync;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Mobile.Core.Service.Backend;
using MIDAVO.Digital.Global.Core.Common.App.DataAccess;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper.Internal
{
    /// <summary>
    /// Static and stateless: it only adds registrations and never assigns a new builder to the ref
    /// parameter.
    /// </summary>
    internal static class CommonServiceRegistry
    {
        /// <summary>
        /// Registers the common Services for the app
        /// </summary>
        /// <param name="builder">ContainerBuilder to use</param>
        public static void Register(ref ContainerBuilder builder)
        {
            //* backend
            builder.RegisterType<CarService>().As<ICarService>().SingleInstance();
            builder.RegisterType<DynamicConfigService>().As<IDynamicConfigService>().SingleInstance();
            builder.RegisterType<DataSyncService>().As<IDataSyncService>().SingleInstance();
            builder.RegisterType<FirmwareService>().As<IFirmwareService>().SingleInstance();
            builder.RegisterType<InvitedUserService>().As<IInvitedUserService>().SingleInstance();
            builder.RegisterType<ProductService>().As<IProductService>().SingleInstance();
            builder.RegisterType<UserService>().As<IUserService>().SingleInstance();
            builder.RegisterType<IntegrationTestService>().As<IIntegrationTestService>().SingleInstance();
            builder.RegisterType<LabService>().As<ILabService>().SingleInstance();

            // These two are single instances like the backend services above, so every consumer
            // asking for IHttpClient or IAppDataFactory within the container gets the same object.
            builder.RegisterType<AppApimHttpClient>().As<IHttpClient>().SingleInstance();
            builder.RegisterType<AppApimDataFactory>().As<IAppDataFactory>().SingleInstance();

            //* services
            builder.RegisterType<SessionService>().As<ISessionService>().SingleInstance();
            // One settings object per interface is shared by all consumers for the container's
            // lifetime.
            builder.RegisterType<UserSettings>().As<IUserSettings>().SingleInstance();
            builder.RegisterType<AppSettings>().As<IAppSettings>().SingleInstance();

            //* ui
            builder.RegisterType<Dialogs>().As<IDialogs>().InstancePerDependency();
        }
    }
}
