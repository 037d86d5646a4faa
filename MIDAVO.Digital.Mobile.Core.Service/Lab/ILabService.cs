using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Models.Lab;

namespace MIDAVO.Digital.Mobile.Core.Service.Lab
{
    /// <summary>
    /// Switchable experimental features, looked up by LabId.
    /// </summary>
    public interface ILabService
    {
        /// <summary>
        /// Lists all labs configured.
        /// </summary>
        IList<LabModel> Labs { get; }

        /// <summary>
        /// Specifies if the lab with <paramref name="id"/> is active (<c>true</c>) or not (<c>false</c>).
        /// </summary>
        /// <param name="id">The lab to check for its active state.</param>
        /// <returns><c>true</c> if the lab is active otherwise <c>false</c>.</returns>
        /// <exception cref="KeyNotFoundException">The lab <paramref name="id"/> was not found in the set of all labs.</exception>
        bool IsActive(LabId id);
    }
}
