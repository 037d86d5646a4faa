/*
 * Maps four database-layer interfaces to their implementations as single instances. Build calls
 * this first of the internal registries, before services, view models and views.
 */
using Autofac;
using MIDAVO.Digital.Mobile.Core.Db;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper.Internal
{
    internal static class CommonDatabaseRegistry
    {
        /// <summary>
        /// Registers the common Databases for the app
        /// </summary>
        /// <param name="builder">ContainerBuilder to use</param>
        public static void Register(ref ContainerBuilder builder)
        {
            // Only the interface is exposed, so a resolve asking for Database itself, not
            // IDatabase, fails.
            builder.RegisterType<Database>().As<IDatabase>().SingleInstance();
            builder.RegisterType<EventCache>().As<IEventCache>().SingleInstance();
            builder.RegisterType<LocationCache>().As<ILocationCache>().SingleInstance();
            builder.RegisterType<Logger>().As<ILogger>().SingleInstance();
        }
    }
}
