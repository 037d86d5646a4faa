/*
 * Base class that gives derived entities Created and Modified columns, both set when the entity is
 * constructed.
 */
using System;
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class BaseEntity
    {
        public BaseEntity()
        {
            // Reads the clock once, so Created and Modified start out exactly equal.
            var now = DateTime.Now;
            Created = now;
            Modified = now;
        }

        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
    }
}
