/*
 * Registers pages and views by concrete type with the default instance-per-dependency lifetime, so
 * each resolve creates a new UI object rather than reusing one. Build calls this last of the
 * internal registries, just before the app-specific Register override.
 */
using Autofac;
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

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper.Internal
{
    internal static class CommonViewRegistry
    {
        /// <summary>
        /// Registers the common Views for the app
        /// </summary>
        /// <param name="builder">ContainerBuilder to use</param>
        public static void Register(ref ContainerBuilder builder)
        {
            builder.RegisterType<DashboardPage>();
            builder.RegisterType<FirmwareUpdatePage>();
            builder.RegisterType<LocationPage>();
            builder.RegisterType<UsersPage>();
            builder.RegisterType<VehiclePage>();
            builder.RegisterType<VehicleDetailsPage>();
            builder.RegisterType<VehicleSettingsPage>();
            // VehicleSettingsPage and VehicleSettingsView are separate registrations, so resolving
            // one never yields the other.
            builder.RegisterType<VehicleSettingsView>();
            builder.RegisterType<MainPage>();
            builder.RegisterType<InformationPage>();
            builder.RegisterType<UserProfilePage>();
            builder.RegisterType<VehiclesPage>();
            // EditUserProfilePage and PermissionsPage are the types PageForNavigatable returns.
            // ViewForNavigatable's table is empty, so the View types here are not reached through
            // it.
            builder.RegisterType<EditUserProfilePage>();
            builder.RegisterType<EditUserProfileView>();
            builder.RegisterType<PermissionsPage>();
            builder.RegisterType<PermissionsView>();
        }
    }
}
