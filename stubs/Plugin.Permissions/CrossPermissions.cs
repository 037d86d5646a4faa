// Stand-in of Plugin.Permissions for this machine. Permission states live in the
// Xamarin.Essentials stand-in; each permission here reads and asks for its Essentials
// counterpart. Only the members the app calls.
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Essentials = Xamarin.Essentials;

namespace Plugin.Permissions
{
    public abstract class BasePermission
    {
        internal abstract Task<Essentials.PermissionStatus> CheckAsync();

        internal abstract Task<Essentials.PermissionStatus> RequestAsync();
    }

    public abstract class EssentialsPermission<T> : BasePermission where T : Essentials.Permissions.BasePermission, new()
    {
        internal override Task<Essentials.PermissionStatus> CheckAsync() => Essentials.Permissions.CheckStatusAsync<T>();

        internal override Task<Essentials.PermissionStatus> RequestAsync() => Essentials.Permissions.RequestAsync<T>();
    }

    public class CameraPermission : EssentialsPermission<Essentials.Permissions.Camera>
    {
    }

    public class StoragePermission : EssentialsPermission<Essentials.Permissions.StorageWrite>
    {
    }

    public class PhotosPermission : EssentialsPermission<Essentials.Permissions.Photos>
    {
    }

    public class LocationAlwaysPermission : EssentialsPermission<Essentials.Permissions.LocationAlways>
    {
    }

    public class PermissionsImplementation : IPermissions
    {
        public static PermissionsImplementation Current { get; } = (PermissionsImplementation)CrossPermissions.Current;

        /// <summary>Android hands the user's answer to a permission request back through the activity.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }

        public async Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new() =>
            (PermissionStatus)await new T().CheckAsync();

        public async Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new() =>
            (PermissionStatus)await new T().RequestAsync();
    }

    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new PermissionsImplementation();
    }
}

namespace Plugin.Permissions.Abstractions
{
    /// <summary>Same members, in the same order, as Xamarin.Essentials.PermissionStatus.</summary>
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();

        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();
    }
}
