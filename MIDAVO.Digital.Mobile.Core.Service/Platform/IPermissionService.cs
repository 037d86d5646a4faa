/*
 * Requests or checks Bluetooth and notification permissions asynchronously, with each call
 * yielding a bool result.
 */
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public interface IPermissionService
    {
        Task<bool> RequestBlePermissionsAsync();

        Task<bool> CheckBlePermissionsAsync();

        Task<bool> RequestNotificationPermissionsAsync();

        Task<bool> CheckNotificationPermissionsAsync();
    }
}
