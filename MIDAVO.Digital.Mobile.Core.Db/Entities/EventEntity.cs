using Newtonsoft.Json;
using SQLite;
using System;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class EventEntity : BaseEntity
    {
        [PrimaryKey]
        public int Id
        {
            get
            {
                // Builds month, day, hour, minute and second as two digits each. Example: March 5
                // at 14:03:09 gives "0305140309", which parses to 305140309. The largest value,
                // 1231235959, fits in an int.
                var asIntString = $@"{Created.Month:D2}{Created.Day:D2}{Created.Hour:D2}{Created.Minute:D2}{Created.Second:D2}";
                var id = Int32.Parse(asIntString);
                return id;
            }
            // Ignores assigned values, so the Id always follows Created. Events in the same second
            // of the same day of the year share an Id, even across years.
            set
            {
            }
        }
        public int CarId { get; set; }
        public int UserId { get; set; }
        public int Type { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string Payload { get; set; }
    }
}
