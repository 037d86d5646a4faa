/*
 * Keeps one process-wide connection to BackgroundLocationService and starts and stops tracking
 * through it. StartService starts and binds the service, and once it is bound the ServiceConnected
 * handler calls StartTrackingAsync. StopService clears the binder at once, then unbinds, stops
 * tracking and ends the service on a background task kept in _stopping. A start requested
 * meanwhile waits for that task.
 */
using Android.App;
using Plugin.Geolocator;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Location
{
    public class BackgroundLocationServiceManager
    {
        public static BackgroundLocationServiceManager Instance { get; }
        
        private readonly BackgroundLocationServiceConnection _serviceConnection;

        /// <summary>
        /// The last stop's unbind, tracking stop and StopSelf, which run after StopService returns.
        /// </summary>
        private System.Threading.Tasks.Task _stopping = System.Threading.Tasks.Task.CompletedTask;

        static BackgroundLocationServiceManager()
        {
            Instance = new BackgroundLocationServiceManager();
        }
        
        private BackgroundLocationServiceManager()
        {
            _serviceConnection = new BackgroundLocationServiceConnection(null);
            // Tracking starts only after binding succeeds; the result of StartTrackingAsync is not
            // used.
            _serviceConnection.ServiceConnected += async (sender, args) =>
            {
                var connection = sender as BackgroundLocationServiceConnection;
                if (connection?.Binder?.Service != null)
                {
                    var success = await connection.Binder.Service.StartTrackingAsync();
                }
            };
        }

        /// <summary>
        /// True from connection until StopService or a lost connection clears the binder.
        /// </summary>
        private bool IsRunning => _serviceConnection?.Binder != null;

        public void StartService(int carId)
        {
            var context = Application.Context;
            
            // A stop still under way would unbind and end the service started now, so the start
            // follows it.
            if (!_stopping.IsCompleted)
            {
                // The continuation calls StartService again, so it rechecks both a newer pending
                // stop and IsRunning.
                _stopping.ContinueWith(_ => StartService(carId));
            }
            else if (!IsRunning)
            {
                // Reached only when no stop is pending and nothing is bound; a second start while
                // bound is ignored, even with another car id.
                var serviceToStart =
                    BackgroundLocationService.CreateIntent(Application.Context, carId);

                if (serviceToStart is not null)
                {
                    // Starting before binding keeps the service alive after the unbind, until
                    // StopSelf ends it.
                    context.StartService(serviceToStart);
                    
                    context.BindService(serviceToStart, _serviceConnection, Android.Content.Bind.AutoCreate);
                }
            }
        }

        public void StopService()
        {
            
            if (IsRunning)
            {
                var backgroundLocationService = _serviceConnection?.Binder?.Service;

                if (backgroundLocationService is not null)
                {
                    // Cleared before the task runs, so IsRunning turns false at once and repeated
                    // StopService calls do nothing.
                    _serviceConnection.Binder = null;
                    
                    _stopping = System.Threading.Tasks.Task.Run(async () =>
                    {
                        var service = backgroundLocationService;
                        var context = Application.Context;
                        context.UnbindService(_serviceConnection);
                        var success = await service.StopTrackingAsync();
                        service.StopSelf();
                    });
                }
            }
        }
    }
}
