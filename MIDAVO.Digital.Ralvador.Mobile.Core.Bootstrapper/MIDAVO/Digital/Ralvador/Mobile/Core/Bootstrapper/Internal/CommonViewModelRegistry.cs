/*
 * Registers the view models by concrete type, with no interface and no lifetime call. That gives
 * Autofac's default of instance-per-dependency, so each resolve builds a fresh view model. Build
 * calls this after the database and service registries and before the view registry. Within one
 * builder the order of registration matters only for which registration becomes the default of a
 * service, not for whether dependencies can be found.
 */
using Autofac;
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

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper.Internal
{
    /// <summary>
    /// Static and stateless: it only adds registrations and never assigns a new builder to the ref
    /// parameter.
    /// </summary>
    internal static class CommonViewModelRegistry
    {
        /// <summary>
        /// Registers the common ViewModels for the app
        /// </summary>
        /// <param name="builder">ContainerBuilder to use</param>
        public static void Register(ref ContainerBuilder builder)
        {
            // Registered as self only, so callers must ask for StartupViewModel and the others
            // below by concrete type, since no interface maps to them.
            builder.RegisterType<StartupViewModel>();
            builder.RegisterType<MainViewModel>();
            builder.RegisterType<DashboardViewModel>();
            builder.RegisterType<VehiclesViewModel>();
            builder.RegisterType<UserProfileViewModel>();
            builder.RegisterType<LocationViewModel>();
            builder.RegisterType<UsersViewModel>();
            builder.RegisterType<VehicleViewModel>();
            builder.RegisterType<VehicleDetailsViewModel>();
            builder.RegisterType<VehicleSettingsViewModel>();
            // Autofac supplies constructor parameters when a view model is resolved, not when
            // Build runs, so a dependency with no registration surfaces as an exception on
            // resolve.
            builder.RegisterType<LoginViewModel>();
            builder.RegisterType<CarDetailsViewModel>();
            builder.RegisterType<CarSelectionViewModel>();
            builder.RegisterType<LogbookViewModel>();
            builder.RegisterType<LogbookDetailsViewModel>();
            // DashboardViewModel is also registered further up. Both registrations are
            // instance-per-dependency, so resolving it behaves the same either way.
            builder.RegisterType<DashboardViewModel>();
            builder.RegisterType<RuntimePrerequisitesViewModel>();
            builder.RegisterType<TroubleshootingViewModel>();
            builder.RegisterType<DigitalKeyViewModel>();
            builder.RegisterType<LabViewModel>();
            builder.RegisterType<LoggerViewModel>();
            builder.RegisterType<OnboardingViewModel>();
            builder.RegisterType<OnboardingFirstUseViewModel>();
            builder.RegisterType<ChangePasswordViewModel>();
            builder.RegisterType<EditCarViewModel>();
            // EditUserProfileViewModel and, below, PermissionsViewModel are the keys of
            // Navigatable2PageMapping's page table. Their mapped pages are registered in the view
            // registry.
            builder.RegisterType<EditUserProfileViewModel>();
            builder.RegisterType<InformationViewModel>();
            builder.RegisterType<FirmwareUpdateViewModel>();
            builder.RegisterType<PermissionsViewModel>();
        }
    }
}
