using Autofac;
using Autofac.Core;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Firmware;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Location;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Users;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Vehicle;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.VehicleDetails;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Settings;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Information;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Main.Vehicles;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Permissions;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Config;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Product;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Sync;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Backend.IntegrationTest;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Auth;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Lab;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logger;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Firmware;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Location;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Users;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Vehicle;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.VehicleDetails;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Settings;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Information;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;
using MIDAVO.Digital.Mobile.Core.Service.Backend;
using MIDAVO.Digital.Global.Core.Common.App.DataAccess;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper.Internal;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper
{
    /// <summary>
    /// Base class for generating app-specific ContainerBuilders
    /// </summary>
    /// <seealso cref="http://docs.autofac.org/en/latest/getting-started"/>
    /// <seealso cref="http://docs.autofac.org/en/latest/resolving/"/>
    /// <seealso cref="http://docs.autofac.org/en/latest/configuration/register.html#interface-types"/>
    /// <seealso cref="http://docs.autofac.org/en/latest/resolving/#owned-instances"/>
    /// <seealso href="http://autofac.readthedocs.io/en/latest/faq/instance-scope.html"/>
    /// <seealso href="http://autofac.readthedocs.io/en/latest/faq/single-instance.html"/>
    public abstract class ContainerBuilderBase
    {
        /// <summary>
        /// Build ContainerBuilder and call Register as well as any internal resolvers so all info is registered in the builder
        /// </summary>
        /// <returns>Built container with all of the required info registered and built</returns>
        public IContainer Build()
        {
            // Passed by ref to every registry below, so any registry may swap in a new builder;
            // the final builder.Build() builds whatever instance the variable holds by then.
            var builder = new ContainerBuilder();

            // Common
            builder.RegisterType<App>().SingleInstance();
            // SingleInstance gives one shared object for the container's lifetime. Autofac
            // disposes it when the container is disposed, if it is disposable.
            builder.RegisterType<SystemSupervisor>().SingleInstance();

            // Internal
            CommonDatabaseRegistry.Register(ref builder);
            // The order of these calls matters only when two registrations expose the same
            // service. In that case Autofac resolves the later one by default.
            CommonServiceRegistry.Register(ref builder);
            // View models and pages are registered with only their concrete type, so they are
            // resolved by class, not by interface.
            CommonViewModelRegistry.Register(ref builder);
            CommonViewRegistry.Register(ref builder);

            // Register override
            Register(ref builder);

            // Build runs after the app-specific Register, so entries added there take part in the
            // built container. They win over the common ones for any service registered in both,
            // because the last registration is the default.
            return builder.Build();
        }

        /// <summary>
        /// Registration method to be called before building, used to register app specific services
        /// </summary>
        /// <param name="builder">ContainerBuilder</param>
        protected abstract void Register(ref ContainerBuilder builder);
    }
}
