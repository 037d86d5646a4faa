// Stand-in of Plugin.Permissions for this machine. The service layer only checks that the
// plugin is there (CrossPermissions.Current); permission states live in the
// Xamarin.Essentials stand-in.
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public class PermissionsImplementation : IPermissions
    {
    }

    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new PermissionsImplementation();
    }
}

namespace Plugin.Permissions.Abstractions
{
    public interface IPermissions
    {
    }
}
