using System;
using System.Threading;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Sync
{
    /// <summary>
    /// Service for sending car events and send back event and location queues in regularly intervals.
    /// </summary>
    public class DataSyncService : IDataSyncService
    {
		#region Fields

        /// <summary>
        /// The send loop frequency slow.
        /// </summary>
        private static readonly TimeSpan SendLoopFrequencySlow = TimeSpan.FromSeconds(10);

        /// <summary>
        /// The send loop frequency.
        /// </summary>
        private static readonly TimeSpan SendLoopFrequencyFast = TimeSpan.FromSeconds(1);
        
        /// <summary>
        /// Object for locking.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Object for the car event dispatcher.
        /// </summary>
        private readonly CarEventDispatcher _carEventDispatcher;

        /// <summary>
        /// An event cache instance.
        /// </summary>
        private readonly IEventCache _eventCache;

        /// <summary>
        /// Object for the Analytics service
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        private readonly LocationDispatcher _locationDispatcher;

        /// <summary>
        /// The synchronize root are.
        /// </summary>
        private AutoResetEvent _are;

        /// <summary>
        /// Whether the send loop should still be running.
        /// </summary>
        private bool _run;

        /// <summary>
        /// Desired stop date time for the background service.
        /// </summary>
        private DateTime? _stopDateTime;

        /// <summary>
        /// The send loop frequency.
        /// </summary>
        private TimeSpan _sendLoopFrequency = SendLoopFrequencyFast;

        /// <summary>
        /// The thread object for running the send loop.
        /// </summary>
        private Thread _thread;
        
		#endregion


		#region CTor

        /// <summary>
		/// Initializes a new instance of the <see cref="DataSyncService" /> class.
		/// </summary>
        /// <param name="eventCache">Cache for storing events locally.</param>
        /// <param name="locationCache">Cache for storing locations locally.</param>
        /// <param name="carService">Service to handle car sharing logic, like fetching cars, sending events.</param>
        /// <param name="analyticsService">The analytics service.</param>
        public DataSyncService(
			IEventCache eventCache,
			ILocationCache locationCache,
			ICarService carService, 
			IAnalyticsService analyticsService)
        {
            _carEventDispatcher = new CarEventDispatcher(eventCache, carService, analyticsService);
            _locationDispatcher = new LocationDispatcher(locationCache, carService);
            _eventCache = eventCache;
            _analyticsService = analyticsService;
        }

        #endregion


		#region Methods

        /// <summary>
		/// Starts the background service.
		/// </summary>
		public void Start()
        {
            // Clearing the stop time before the alive check cancels a pending StopDelayed, even
            // when the thread is already running.
            _stopDateTime = null;

            // This unlocked check is a fast path. The check is repeated under the lock, so
            // concurrent callers cannot start two threads.
            if (_thread != null && _thread.IsAlive)
                return;

            lock (SyncRoot)
            {
				_stopDateTime = null;
                if (_thread != null && _thread.IsAlive)
                    return;

                _run = true;
				// A new wait handle is created for each thread, so Stop and StopDelayed signal the
				// loop that is current.
				_are = new AutoResetEvent(false);
                _thread = new Thread(ThreadLoop) { IsBackground = true };
                _thread.Start();
            }
        }
		
		/// <summary>
		/// Stops the background service as soon as all send operations are finished.
		/// </summary>
		public void Stop()
        {
            if (_thread == null)
                return;

            lock (SyncRoot)
            {
				try
				{
	                _run = false;
					// Setting the handle wakes the loop from its wait, so it sees _run as false
					// without waiting out the frequency. Join gives it at most 2 seconds, and the
					// thread reference is cleared even if the thread is still running.
					_are.Set();
	                _thread.Join(TimeSpan.FromSeconds(2));
				}
				catch (Exception)
				{
					// ignored
				}
				finally
				{
					_thread = null;
				}
            }
        }
		
		/// <summary>
		/// Stops the background service after specified time also event if send operations are not finished.
		/// </summary>
		public void StopDelayed()
        {
            StopDelayed(TimeSpan.FromSeconds(30));
        }


        /// <summary>
		/// Enqueues a car event.
		/// </summary>
		/// <param name="carEventModel">Car event model to be enqueued.</param>
		public void Enqueue(CarEventModel carEventModel)
        {
            bool? saved = null;
            try
            {
                // A failed save or an exception is tracked, so an event that fails to cache is
                // reported.
                saved = _eventCache?.CreateOrUpdate(carEventModel);
                if (saved == false)
                    _analyticsService.TrackError(new InvalidOperationException("Car event could not be cached."));
            }
            catch (Exception ex)
            {
                _analyticsService.TrackError(ex);
            }
        }

        /// <summary>
		/// Stops the background service.
		/// </summary>
		/// <param name="delay">Time delay until background service is stopped.</param>
		private void StopDelayed(TimeSpan delay)
        {
            if (_thread == null)
                return;

            lock (SyncRoot)
            {
                var now = DateTime.Now;
                // This records the deadline, for example now plus 30 seconds. The loop keeps
                // sending until the deadline passes and then ends on its own. Setting the handle
                // makes the loop re-check right away.
                _stopDateTime = now + delay;
				_are.Set();
            }
        }

        /// <summary>
        /// Sends, while running locations and car events in a regular interval to the backend.
        /// </summary>
        private void ThreadLoop()
        {
            // The handle of this thread. A later Start replaces _are, which ends this loop.
            var are = _are;
            try
            {
				while (_run && are == _are)
				{
                    try
                    {
                        // attempt to send car events until send queue is empty
                        if (_carEventDispatcher.DispatchOne())
                        {
                            // if le last car event could be send: use short delay
                            _sendLoopFrequency = SendLoopFrequencyFast;
                            // Locations are sent only in a cycle where a car event was dispatched,
                            // so queued locations wait until some event goes out.
                            _locationDispatcher.DispatchAll();
                        }
                        else
                        {
                            // if send queue is empty: use flat delay
                            _sendLoopFrequency = SendLoopFrequencySlow;
                        }
                    }
                    catch(Exception ex)
                    {
                        _sendLoopFrequency = SendLoopFrequencySlow;
                        _analyticsService.TrackError(ex);
                    }

					if (_stopDateTime.HasValue)
					{
						var now = DateTime.Now;
						var stopDateTime = _stopDateTime.Value;
						// The deadline is checked after each send attempt. The loop therefore ends
						// at most one wait interval after the stop time passes, which is 1 or 10
						// seconds.
						if (DateTime.Compare(now, stopDateTime) > 0)
						{
							_run = false;
						}
					}

					if (_run)
					{
						// The wait returns early when Stop or StopDelayed sets the handle.
						// Otherwise it waits 1 second while events are flowing and 10 seconds when
						// the queue is empty or sending failed.
						are.WaitOne(_sendLoopFrequency);
					}
				}
            }
			catch(Exception ex)
			{
                // An exception outside the inner try ends the thread. Start will then create a new
                // one, because IsAlive becomes false.
                _analyticsService.TrackError(ex);
			}
        }

        #endregion
    }
}
