using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using MIDAVO.Digital.Global.Core.Common;
using MIDAVO.Digital.Mobile.Core.Enums;
using UserRoles = MIDAVO.Digital.Mobile.Core.Enums.UserRoles;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    ///     Holds information about a car.
    /// </summary>
    public class CarModel : BaseModel
    {
        /// <summary>
        /// Accepts four pairs of word characters joined by dashes, e.g. "9B-09-40-E8". A value with
        /// a prefix such as "2:9B-09-40-E8" does not match.
        /// </summary>
        private const string RegExBoxId = @"^\w{2}-\w{2}-\w{2}-\w{2}$";

        /// <summary>
        /// Image resource name used when a car has no image of its own.
        /// </summary>
        public const string DefaultImageResource = @"ic_default_car_48";

        /// <summary>
        /// Cached result of BoxId(). Null means it has not been computed yet; it is not reset when
        /// ProductAssignments changes.
        /// </summary>
        private string _boxId;
        /// <summary>
        /// Marks an id that does not identify a car, while DummyCarId (zero) is what IsDummyCar
        /// checks.
        /// </summary>
        public const int InvalidCarId = -1;
        public const int DummyCarId = 0;

        public CarModel()
        {
            this.CurrentLocation = string.Empty;
        }

        /// <summary>
        ///     Gets or sets the identity.
        /// </summary>
        /// <value>The id.</value>
        public int Id { get; set; }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the license plate.
        /// </summary>
        /// <value>The license plate.</value>
        public string LicensePlate { get; set; }

        /// <summary>
        ///     Gets or sets the current longitude.
        /// </summary>
        /// <value>The current longitude.</value>
        public double? CurrentLongitude { get; set; }

        /// <summary>
        ///     Gets or sets the current latitude.
        /// </summary>
        /// <value>The current latitude.</value>
        public double? CurrentLatitude { get; set; }

        /// <summary>
        ///     Gets or sets the current location.
        /// </summary>
        /// <value>The current location.</value>
        public string CurrentLocation { get; set; }

        /// <summary>
        ///     Gets or sets the custom location.
        /// </summary>
        /// <value>The custom location.</value>
        public string CustomLocation { get; set; }

        /// <summary>
        ///     Gets or sets the brand.
        /// </summary>
        /// <value>The brand.</value>
        public string Brand { get; set; }

        /// <summary>
        ///     Gets or sets the model.
        /// </summary>
        /// <value>The model.</value>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the car type description based on the German FIN: Fahrzeuggruppe.
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the building year as in the vehicle registration (g).
        /// </summary>
        /// <value>The building year.</value>
        public int? BuildYear { get; set; }

        /// <summary>
        /// Gets or sets the power rating in the vehicle registration document (P.1).
        /// </summary>
        /// <value>The power.</value>
        public int? EnginePower { get; set; }

        /// <summary>
        ///     Gets or sets the image URL.
        /// </summary>
        /// <value>The image URL.</value>
        public string ImageUrl { get; set; }

        /// <summary>
        ///     Gets or sets the small image URL.
        /// </summary>
        /// <value>The small image URL.</value>
        public string SmallImageUrl { get; set; }

        /// <summary>
        ///     Gets or sets the user role.
        /// </summary>
        /// <value>The user role.</value>
        public UserRoles? UserRole { get; set; }

        /// <summary>
        ///     Gets or sets the car owner.
        /// </summary>
        /// <value>The car owner.</value>
        public CarOwner CarOwner { get; set; }

        /// <summary>
        ///     Gets or sets the list of products assigned to the car.
        /// </summary>
        /// <value>The product assignments.</value>
        public List<Product> ProductAssignments { get; set; }

        /// <summary>
        /// Gets or sets the service contract.
        /// </summary>
        /// <value>The service contract.</value>
        public string ServiceContract { get; set; }

        /// <summary>
        /// Gets or sets the service term in month.
        /// </summary>
        /// <value>The service term.</value>
        public int? ServiceTerm { get; set; }

        /// <summary>
        /// Gets or sets the service start date.
        /// </summary>
        /// <value>The service start date.</value>
        public DateTime? ServiceStartDate { get; set; }

        /// <summary>
        /// Gets or sets the service end date.
        /// </summary>
        /// <value>The service end date.</value>
        public DateTime? ServiceEndDate { get; set; }

        /// <summary>
        /// Start and end of the user's assignment to this car; null means no limit is set.
        /// </summary>
        public DateTimeOffset? AssignmentBegin { get; set; }

        public DateTimeOffset? AssignmentEnd { get; set; }

        /// <summary>
        /// Gets or sets the user permissions.
        /// </summary>
        /// <value>The user permissions.</value>
        [JsonProperty("Permissions")]
        public Permissions UserPermissions { get; set; }

        /// <summary>
        ///     Gets the boxId from product assignments.
        /// </summary>
        /// <value>The box identifier property.</value>
        public string BoxIdProp => BoxId();

        /// <summary>
        ///     Gets the brand build up from brand and model.
        /// </summary>
        /// <value>The band and model.</value>
        public string BandAndModel => BrandModel();

        /// <summary>
        /// Gets a value indicating whether this instance is location available.
        /// </summary>
        /// <value><c>true</c> if this instance is location available; otherwise, <c>false</c>.</value>
        public bool IsLocationAvailable
        {
            get
            {
                var result = this.CurrentLatitude.HasValue && this.CurrentLongitude.HasValue;
                return result;
            }
        }

        /// <summary>
        /// True only when a start is set and still lies ahead of the current UTC time.
        /// </summary>
        public bool HasFutureAssignment
        {
            get
            {
                var assignmentFuture = this.AssignmentBegin.HasValue && DateTimeOffset.UtcNow < this.AssignmentBegin.Value;
                return assignmentFuture;
            }
        }

        public bool HasActiveAssignment
        {
            get
            {
                // No start counts as active. AssignmentEnd is not checked here, so an ended
                // assignment still reads as active.
                var assignmentActive = !this.AssignmentBegin.HasValue || this.AssignmentBegin.HasValue && this.AssignmentBegin <= DateTimeOffset.Now;
                return assignmentActive;
            }
        }

        public bool IsDummyCar => Id == DummyCarId;

        /// <summary>
        ///     Gets a value indicating whether this <see cref="CarModel"/> has api.
        /// </summary>
        /// <value><c>true</c> if has car API; otherwise, <c>false</c>.</value>
        public bool HasCarApi
        {
            get
            {
                var carApi = false;
                if (this.ProductAssignments != null)
                {
                    // Assumes every assignment has a non-null Type; a null Type throws here,
                    // unlike in BoxId().
                    carApi = this.ProductAssignments.Any(x => x.Type.Id == ProductTypes.CarApi);
                }

                return carApi;
            }
        }

        /// <summary>
        ///     Returns boxId as and function based on product attributes.
        ///     GetType().GetProperties() are not possible due to lack of reflection in iOs.
        /// </summary>
        public string BoxId()
        {
            // The lookup runs only while the cache is null. With no box product the cache stays
            // null, so later calls look again.
            if (this._boxId == null)
            {
                var product = this.ProductAssignments?.FirstOrDefault(x => x.Type?.Id == ProductTypes.Box);
                if (product != null)
                {
                    // An id that fails the pattern is cached as empty, so the regex is not run
                    // again for it.
                    if (Regex.IsMatch(product.UniqueId, RegExBoxId))
                    {
                        _boxId = product.UniqueId;
                    }
                    else
                    {
                        _boxId = string.Empty;
                    }
                }
            }

            // Callers always get a string, never null.
            return _boxId ?? string.Empty;
        }

        /// <summary>
        /// Gets the combined brand and model
        /// </summary>
        /// <returns>The brand and model</returns>
        public string BrandModel()
        {
            // Trim removes the separator space when either part is missing, e.g. Brand "VW" with
            // Model null gives "VW".
            var brand = $@"{this.Brand} {this.Model}".Trim();
            return brand;
        }

        /// <summary>
        /// A user provided name, falls back to brand+model if nothing is provided.
        /// </summary>
        /// <returns>The name of the car.</returns>
        public string CarName()
        {
            var name = this.Name;
            if (string.IsNullOrEmpty(name))
            {
                name = this.BrandModel();
            }

            // Falls back to brand and model only when Name is null or empty; a whitespace-only
            // name is returned as is.
            return name ?? string.Empty;
        }

        /// <summary>
        /// Returns a json serialized version of
        /// the car model for logging purpose.
        /// </summary>
        /// <returns>The serialized car model.</returns>
        public string ToLoggingString()
        {
            var model = this;

            // Builds a resolver that leaves owner, role, product, image, location and vehicle
            // detail properties out of the logged JSON.
            var ignore = new PropertyIgnoreSerializerContractResolver();
            ignore.IgnoreProperty(typeof(CarModel), nameof(ProductAssignments)); // can contain sensitive information
            ignore.IgnoreProperty(typeof(CarModel), nameof(CarOwner)); // can contain sensitive information
            ignore.IgnoreProperty(typeof(CarModel), nameof(CarOwner)); // can contain sensitive information
            ignore.IgnoreProperty(typeof(CarModel), nameof(UserRole)); // can contain sensitive information
            ignore.IgnoreProperty(typeof(CarModel), nameof(IsLocationAvailable));
            ignore.IgnoreProperty(typeof(CarModel), nameof(SmallImageUrl));
            ignore.IgnoreProperty(typeof(CarModel), nameof(ImageUrl));
            ignore.IgnoreProperty(typeof(CarModel), nameof(CurrentLatitude));
            ignore.IgnoreProperty(typeof(CarModel), nameof(CurrentLocation));
            ignore.IgnoreProperty(typeof(CarModel), nameof(CurrentLongitude));
            ignore.IgnoreProperty(typeof(CarModel), nameof(BuildYear));
            ignore.IgnoreProperty(typeof(CarModel), nameof(EnginePower));

            var settings = new JsonSerializerSettings { ContractResolver = ignore };
            var carData = JsonConvert.SerializeObject(model, settings);

            return carData;
        }

        /// <summary>
        /// Maps the snake_case permission keys in the JSON to flags.
        /// </summary>
        public class Permissions
        {
            [JsonProperty("car_delete")]
            public bool CarDelete { get; set; }

        [JsonProperty("firmware_update")]
        public bool FirmwareUpdate { get; set; }
        }
    }
}
