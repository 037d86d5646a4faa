/*
 * Declares a car event cache: store or update, delete, read the latest or all events, and try to
 * recover.
 */
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db
{
    /// <summary>
    /// Defines an event cache.
    /// </summary>
    public interface IEventCache
    {
        bool CreateOrUpdate(CarEventModel carEventModel);

        bool Delete(CarEventModel carEventModel);

        CarEventModel GetLatest();

        IReadOnlyCollection<CarEventModel> GetAll();

        bool TryRecover();
    }
}
