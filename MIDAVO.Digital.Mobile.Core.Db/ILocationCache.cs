using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Defines a location cache.
    /// </summary>
    public interface ILocationCache
    {
        /// <summary>
        /// Add a location.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns>True for success, false otherwise.</returns>
        bool Add(LocationModel location);

        /// <summary>
        /// Get all locations.
        /// </summary>
        /// <returns>A list of all locations, can be null.</returns>
        IEnumerable<LocationModel> Get();

        /// <summary>
        /// Delete all locations.
        /// </summary>
        /// <returns>True for success, false otherwise.</returns>
        bool DeleteAll();

        /// <summary>
        /// Delete the given locations.
        /// </summary>
        /// <param name="locations">A list of locations models.</param>
        /// <returns>True for success, false otherwise.</returns>
        bool Delete(IEnumerable<LocationModel> locations);
    }
}
