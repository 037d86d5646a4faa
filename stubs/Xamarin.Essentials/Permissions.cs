// Stand-in of Xamarin.Essentials' Permissions for this machine (the served package throws on
// net10.0): the permission states a device holds, one per permission, granted unless set
// otherwise; on a fresh device (environment variable RALVADOR_PERMISSIONS is "ask") they start
// denied and asking is answered "allow". Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        private static readonly Dictionary<Type, PermissionStatus> States = new Dictionary<Type, PermissionStatus>();

        private static readonly bool Fresh = Environment.GetEnvironmentVariable("RALVADOR_PERMISSIONS") == "ask";

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            lock (States)
            {
                return Task.FromResult(States.TryGetValue(typeof(TPermission), out var status) ? status
                    : Fresh ? PermissionStatus.Denied : PermissionStatus.Granted);
            }
        }

        /// <summary>
        /// Asking gives the state the user answers with on this device (see SetStatus); on a fresh
        /// device a permission not yet answered is allowed.
        /// </summary>
        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            lock (States)
            {
                if (Fresh && !States.ContainsKey(typeof(TPermission)))
                    States[typeof(TPermission)] = PermissionStatus.Granted;
            }

            return CheckStatusAsync<TPermission>();
        }

        /// <summary>
        /// What the user answered on this device for <typeparamref name="TPermission"/>.
        /// </summary>
        public static void SetStatus<TPermission>(PermissionStatus status) where TPermission : BasePermission
        {
            lock (States)
            {
                States[typeof(TPermission)] = status;
            }
        }

        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePermission, new() => false;

        public abstract class BasePermission
        {
        }

        /// <summary>A permission made of Android permissions.</summary>
        public class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions { get; } = new (string, bool)[0];
        }

        public class LocationAlways : BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class Camera : BasePermission
        {
        }

        public class StorageWrite : BasePermission
        {
        }

        public class Photos : BasePermission
        {
        }
    }
}
