using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Session
{
    /// <summary>
    /// The selected car as published to the views: the car, its last event and its status.
    /// </summary>
    public class CarInfo
    {
        public CarModel CarModel { get; set; }

        public CarEventModel CarEvent { get; set; }

        public CarStatus CarStatus { get; set; }
    }
}
