/*
 * A car record with an id, type, model, name and VIN.
 */
namespace MIDAVO.Digital.Global.Core.Common.Shared.Models
{
    public class Car
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string Model { get; set; }
        public string Name { get; set; }
        public string VIN { get; set; }
    }
}
