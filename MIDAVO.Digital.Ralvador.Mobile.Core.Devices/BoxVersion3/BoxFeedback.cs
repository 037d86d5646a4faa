namespace MIDAVO.Digital.Ralvador.Mobile.Core.Devices.BoxVersion3
{
    /// <summary>
    /// This class represents the feedback of a box.
    /// </summary>
    public class BoxFeedback
    {
        /// <summary>
        /// Filled from the low seven bits of the status byte, so it ranges from 0 to 127.
        /// </summary>
        public byte BatteryStateOfCharge { get; set; }

        public bool BatteryIsCharging { get; set; }

        public bool BatteryChargerIsConnected { get; set; }

        public bool DrawerState { get; set; }

        public bool DrawerAccessibility { get; set; }
    }
}
