using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Box;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Sync
{
    /// <summary>
    /// Contract for sending car events to the backend in the background; callers enqueue events and
    /// control the service lifetime through Start, Stop and StopDelayed.
    /// </summary>
    public interface IDataSyncService
    {
        
        /**
         * Used to initially start the data sync service
         */
        void Start();
        
        
        /**
         * Used to stop the data sync service at once
         */
        void Stop();
        
        
        /**
         * Used to stop the data sync service when the processing is finishes
         */
        void StopDelayed();

        /**
         * Used to add Car Events to the queue of unsent events
         */
        void Enqueue(CarEventModel carEventModel);
    }
}
