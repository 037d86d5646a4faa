using System;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
    /// <summary>
    /// Event payload carrying one FirmwareUpgradeProgress for each progress callback.
    /// </summary>
    public class FirmwareUpgradeProgressedEventArgs : EventArgs
    {
        public FirmwareUpgradeProgress Progress { get; set; }
    }
}
