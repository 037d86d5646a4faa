using Newtonsoft.Json;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Product.Dto
{
    /// <summary>
    ///     DTO class specifying the car details.
    ///     <para>
    ///         Not all properties specified in the data access are included; not yet..
    ///     </para>
    /// </summary>
    internal class OrderDataDto
    {
        /// <summary>
        /// Gets the identifier for the car brand information.
        /// </summary>
        /// <value>
        /// The description of the the brand. 
        /// </value>
        [JsonProperty("Brand")]
        public string CarBrand { get; private set; }

        /// <summary>
        /// Gets the identifier for the car model information.
        /// </summary>
        /// <value>
        /// The description of the the model. 
        /// </value>
        [JsonProperty("Model")]
        public string CarModel { get; private set; }

        /// <summary>
        /// Gets the identifier for the car type information.
        /// </summary>
        /// <value>
        /// The description of the the type. 
        /// </value>
        [JsonProperty("Type")]
        public string CarType { get; private set; }

        /// <summary>
        /// Gets the identifier for the car engine information.
        /// </summary>
        /// <value>
        /// The description of the the engine. 
        /// </value>
        [JsonProperty("EnginePower")]
        public string CarEngine { get; private set; }

        /// <summary>
        /// Gets the car built year.
        /// </summary>
        /// <value>
        /// The built year (int). 
        /// </value>
        [JsonProperty("BuildYear")]
        public int? CarYearOfManufacturing { get; private set; }

        /// <summary>
        /// Flag indicating if the given unique product id is already used: Is it not expecting the box to be added to this account (oder order)
        /// </summary>
        /// <value>
        ///  if set to <c>true</c> UniqueProductId is already used.
        /// </value>
        [System.Obsolete("This property will be fully replaced by the property ErrorCode")]
        [JsonProperty("IsUniqueIdAlreadyInUse")]
        public bool? IsUniqueIdAlreadyInUse { get; private set; }

        /// <summary>
        /// Gets the box administration status
        /// </summary>
        /// <value>
        ///Error indicating if the given unique product id is already used: Is it not expecting the box to be added to this account (oder order). It can have the follwing vlaues
        /// null if there are no error
        /// 1 if the box is taken - added to another account
        /// 2 if the box is deprecated<c>null</c>
        /// </value>
        [JsonProperty("ErrorCode")]
        public int? BoxAdministrationStatus { get; private set; }
    }
}
