/*
 * Flat SQLite row for one car, keyed by an Id that the caller assigns. It keeps the car's name,
 * plate and position, its brand and model data, the owner's contact data, box and dongle product
 * identifiers, service contract dates, assignment period and permissions as separate columns.
 * Nullable types let a missing value stay apart from zero. Created and Modified come from
 * BaseEntity.
 */
using System;
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class CarEntity : BaseEntity
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Name { get; set; }
        public string LicensePlate { get; set; }
        /// <summary>
        /// Nullable, so a car with no known position stores no coordinates rather than 0,0.
        /// </summary>
        public double? CurrentLongitude { get; set; }
        public double? CurrentLatitude { get; set; }
        public string CurrentLocation { get; set; }
        public string CustomLocation { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// BuildYear, EnginePower and UserRole are nullable, so an unknown value is stored as null
        /// instead of 0.
        /// </summary>
        public int? BuildYear { get; set; }
        public int? EnginePower { get; set; }
        public int? UserRole { get; set; }
        public string ImageUrl { get; set; }
        public string SmallImageUrl { get; set; }
        public string CarOwnerImageUrl { get; set; }
        public string CarOwnerFirstName { get; set; }
        public string CarOwnerLastName { get; set; }
        public string CarOwnerVendorName { get; set; }
        public string CarOwnerPhoneNumber { get; set; }
        public string CarOwnerEmailaddress { get; set; }
        public string BoxProductUniqueId { get; set; }
        public string BoxProductType { get; set; }
        public string BoxProductFirmwareVersion { get; set; }
        public string DongleProductUniqueId { get; set; }
        /// <summary>
        /// Unlike the nullable ints around it, ProductType falls back to 0 when it is never set.
        /// </summary>
        public int ProductType { get; set; }
        public string ServiceContract { get; set; }
        public int? ServiceTerm { get; set; }
        public DateTime? ServiceStartDate { get; set; }
        public DateTime? ServiceEndDate { get; set; }
        /// <summary>
        /// Assignment bounds use DateTimeOffset, whereas the service dates use plain DateTime.
        /// </summary>
        public DateTimeOffset? AssignmentBegin { get; set; }
        public DateTimeOffset? AssignmentEnd { get; set; }
        public string UserPermissions { get; set; }
    }
}
