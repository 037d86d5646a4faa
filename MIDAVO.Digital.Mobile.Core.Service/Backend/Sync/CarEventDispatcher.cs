using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Sync
{
    /// <summary>
    /// Class to handle the dispatching of car events.
    /// </summary>
    public class CarEventDispatcher
    {
		#region Fields

        /// <summary>
        /// The analytics service.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// The car service.
        /// </summary>
        private readonly ICarService _carService;

        /// <summary>
        /// An event cache instance.
        /// </summary>
        private readonly IEventCache _eventCache;

        #endregion


		#region CTor

        /// <summary>
        /// Initializes a new instance of the <see cref="CarEventDispatcher" /> class.
        /// </summary>
        /// <param name="eventCache">Cache for storing events locally.</param>
        /// <param name="carService">Service to handle car sharing logic, like fetching cars, sending events.</param>
        /// <param name="analyticsService">The analytics service.</param>
        public CarEventDispatcher(IEventCache eventCache, ICarService carService, IAnalyticsService analyticsService)
        {
            _eventCache = eventCache;
            _carService = carService;
            _analyticsService = analyticsService;
        }

        #endregion


		#region Methods

        /// <summary>
        /// Dispatches one car event.
        /// </summary>
        /// <returns>Whether a car event was successfully dispatched or not.</returns>
        public bool DispatchOne()
        {
            // setup return value
	        var returnValue = false;

	        // get latest car event from event cache; if available
	        var carEvent = _eventCache.GetLatest();
            // An empty cache returns false. DispatchAll and the sync loop use this to tell that
            // the queue is drained.
            if (carEvent != null)
            {
                // try to send car event to backend
                var sendEventResult = _carService.SendEvent(carEvent).Result;
                if (sendEventResult.Model)
                {
                    // remove car event from event cache since it could be sent
                    try
                    {
                        // The event counts as dispatched only once it has also been removed
                        // locally. If removal fails, the next call would pick it up and send it
                        // again.
                        var deleted = _eventCache.Delete(carEvent);
                        if (!deleted)
                        {
                            var exception = new Exception("Failed to delete event from local event cache");
                            // ReSharper disable once RedundantNameQualifier
                            var properties = new System.Collections.Generic.Dictionary<string, string> { { "event_car_id", carEvent.CarId.ToString() }, { "event_timestamp", carEvent.Created.ToString("O")}};
                            _analyticsService.TrackError(exception, properties);

                            // When deletion fails, recovery of the cache is attempted. The method
                            // still returns false, which stops DispatchAll.
                            if (!_eventCache.TryRecover())
                            {
                                var dbException =
                                    new Exception("Failed to recover EventCache");
                                _analyticsService.TrackError(dbException);
                            }
                        }
                        else
                        {
                            // return that car event was dispatched
                            returnValue = true;
                        }
                    }
                    catch (Exception dbEx)
                    {
                        // An exception during deletion is handled like a failed delete: track it,
                        // try to recover, and return false.
                        _analyticsService.TrackError(dbEx);

                        if (!_eventCache.TryRecover())
                        {
                            var dbException =
                                new Exception("Failed to recover EventCache");
                            _analyticsService.TrackError(dbException);
                        }
                    }
                }

            }

	        return returnValue;
        }


        /// <summary>
        /// Dispatches all available car events.
        /// </summary>
        /// <returns>Whether at least one car event was successfully dispatched or not.</returns>
        public bool DispatchAll()
        {
            var atLeastOneEventHasBeenDispatched = false;

            // The loop runs until one dispatch fails or the cache is empty. One failing event
            // therefore halts the batch and leaves the remaining events queued.
            while (DispatchOne())
            {
                atLeastOneEventHasBeenDispatched = true;
            }

            return atLeastOneEventHasBeenDispatched;
        }

		#endregion
	}
}
