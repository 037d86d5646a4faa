/*
 * A car's profile: its name, license plate, fuel type and an image stored as raw bytes.
 */
namespace MIDAVO.Digital.Global.Core.Common.Shared.Models
{
    public class CarProfile
    {
        public string Name { get; set; }
        public string LicensePlate { get; set; }
        public string FuelType { get; set; }
        public byte[] Image { get; set; }
    }
}
