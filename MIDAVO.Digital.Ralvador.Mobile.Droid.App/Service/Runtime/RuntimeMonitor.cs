/*
 * Supplies the platform Bluetooth permission check to the base runtime monitor by delegating to
 * the permission service's status check, which never prompts.
 */
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Runtime;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Runtime
{
    public class RuntimeMonitor : RuntimeMonitorBase
    {
        private readonly IPermissionService _permissionService;

        public RuntimeMonitor(IPermissionService permissionService)
        {
            _permissionService = permissionService;
        }

        protected override async Task<bool> IsBluetoothPermissionGranted()
        {
            return await _permissionService.CheckBlePermissionsAsync();
        }
    }
}
