/*
 * Checks and requests the runtime permissions needed for Bluetooth scanning and notifications,
 * choosing the permission set by API level. From Android 12 (S), Bluetooth uses a custom
 * Xamarin.Essentials permission combining BLUETOOTH_CONNECT and BLUETOOTH_SCAN; older versions use
 * location-when-in-use. Request methods return true only for Granted, except below Android 13,
 * where notifications count as granted without asking. Check methods never prompt, and the
 * notification check reads NotificationManager directly.
 */
using Android;
using Android.Content;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Provider;
using Java.Util.Concurrent.Atomic;
using System;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    public class PermissionService : IPermissionService
    {

        /// <summary>
        /// The result is whatever RequestAsync returns. Granted maps to true; every other status
        /// maps to false.
        /// </summary>
        public async Task<bool> RequestBlePermissionsAsync()
        {
            PermissionStatus status;

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                status = await Permissions.CheckStatusAsync<BluetoothPermission>();

                bool showAlert = Permissions.ShouldShowRationale<BluetoothPermission>();

                // permission not granted, ask for them now
                status = await Permissions.RequestAsync<BluetoothPermission>();

            }
            else
            {
                // Below Android 12, BLE scanning needs location permission, so
                // location-when-in-use is checked and requested instead.
                status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

                bool showAlert = Permissions.ShouldShowRationale<BluetoothPermission>();

                // permission not granted, ask for them now
                status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();

            }

            return PermissionStatus.Granted == status;
        }

        public async Task<bool> CheckBlePermissionsAsync()
        {
            PermissionStatus status;

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                status = await Permissions.CheckStatusAsync<BluetoothPermission>();
            }
            else
            {
                status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            }

            return PermissionStatus.Granted == status;
        }

        public async Task<bool> RequestNotificationPermissionsAsync()
        {
            PermissionStatus status;

            // Below Android 13, notifications need no runtime permission, so Granted is returned
            // without a prompt.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                status = await Permissions.CheckStatusAsync<NotificationPermission>();

                bool showAlert = Permissions.ShouldShowRationale<NotificationPermission>();

                // permission not granted, ask for them now
                status = await Permissions.RequestAsync<NotificationPermission>();
            }
            else
            {
                status = PermissionStatus.Granted;
            }

            return PermissionStatus.Granted == status;
        }

        /// <summary>
        /// Reads the system notification setting rather than a permission status, so it also
        /// reflects notifications turned off in settings. Returns false when no NotificationManager
        /// is obtained, and completes synchronously.
        /// </summary>
        public async Task<bool> CheckNotificationPermissionsAsync()
        {
            bool areNotificationsEnabled = false;
            Java.Lang.Object objService = Android.App.Application.Context.GetSystemService(Android.App.Application.NotificationService);

            Android.App.NotificationManager notificationService = objService as Android.App.NotificationManager;

            if (notificationService != null)
            {
                areNotificationsEnabled = notificationService.AreNotificationsEnabled();
            }

            return await Task.FromResult(areNotificationsEnabled);
        }

        /// <summary>
        /// Asks for both runtime permissions in one request.
        /// </summary>
        class BluetoothPermission : Permissions.BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
                new System.Collections.Generic.List<(string androidPermission, bool isRuntime)>
                {
                    ("android.permission.BLUETOOTH_CONNECT", true),
                    ("android.permission.BLUETOOTH_SCAN", true)
                }.ToArray();
        }

        class NotificationPermission : Permissions.BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
                new System.Collections.Generic.List<(string androidPermission, bool isRuntime)>
                {
                    ("android.permission.POST_NOTIFICATIONS", true),
                }.ToArray();
        }
    }
}
