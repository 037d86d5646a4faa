using System;
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Runtime
{
    /// <summary>
    /// The conditions Bluetooth and location features depend on, each with an explicit value.
    /// </summary>
    public enum RuntimePrerequisite
    {
        /// <summary>
        ///     Specifies that the bluetooth adapter is enabled.
        /// </summary>
        BluetoothEnabled = 0,

        /// <summary>
        ///     Specifies that bluetooth usage for the app is granted.
        /// </summary>
        BluetoothPermitted = 1,

        /// <summary>
        ///     Specifies that the GPS is enabled.
        /// </summary>
        LocationEnabled = 2,

        /// <summary>
        ///     Specifies that location usage for the app is granted.
        /// </summary>
        LocationPermitted = 3,

        /// <summary>
        ///     Specifies that notifications for the app are allowed.
        /// </summary>
        Notifications = 4,

        /// <summary>
        ///     Specifies that location usage in the background is granted.
        /// </summary>
        LegacyBackgroundLocation = 5
    }

    /// <summary>
    /// Watches the runtime prerequisites; CheckAsync gives a one-off snapshot, while Start emits
    /// updates until Stop is called.
    /// </summary>
    public interface IRuntimeMonitor
    {
        Task<RuntimeState> CheckAsync();


        IObservable<RuntimeState> Start();

        void Stop();
    }
}
