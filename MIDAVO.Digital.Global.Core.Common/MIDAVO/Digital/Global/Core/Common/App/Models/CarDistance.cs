namespace MIDAVO.Digital.Global.Core.Common.App.Models
{
    /// <summary>
    /// Positions of the device and the car, sent to the backend and read back with its answer.
    /// </summary>
    public class CarDistance
    {
        public double DeviceLatitude { get; set; }
        public double DeviceLongitude { get; set; }
        public double CarLatitude { get; set; }
        public double CarLongitude { get; set; }
    }
}
