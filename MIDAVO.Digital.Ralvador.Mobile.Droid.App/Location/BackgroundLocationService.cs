/*
 * Runs as a started and bound foreground service that records position fixes for one car into the
 * location cache. CreateIntent carries the car id, OnStartCommand stores it in _carId, OnCreate
 * posts the ongoing notification, and OnBind hands out a binder through which the caller invokes
 * StartTrackingAsync and StopTrackingAsync. While listening, each usable fix becomes a
 * LocationModel tagged with _carId and is added to the ILocationCache from the service locator.
 * Tracking can start only after a start command has delivered a car id.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Util;
using AndroidX.Core.App;
using CommonServiceLocator;
using Microsoft.AppCenter.Crashes;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using Res = MIDAVO.Digital.Ralvador.Mobile.Droid.App.Resource;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Location
{
    [Service]
    public class BackgroundLocationService : Android.App.Service
    {
        /// <summary>
        /// The channel id is checked in OnCreate and passed to the notification builder, and the
        /// name constant becomes the channel name shown to the user.
        /// </summary>
        private const string NotificationChannelId = "gps_tracking_channel_id";
        private const string NotificationChannelName = "gps_tracking_channel_name";

        /// <summary>
        /// Minimum time and distance between updates, handed to StartListeningAsync.
        /// </summary>
        static readonly System.TimeSpan GpsConfigMinimumTime = System.TimeSpan.FromSeconds(5);
        static readonly int GpsConfigMinimumDistance = 10;
        
        private const string KeyCarId = "car_id";

        /// <summary>
        /// -1 means no car: StartTrackingAsync starts nothing while it holds, and CreateIntent
        /// refuses to build an intent with it.
        /// </summary>
        private int _carId = -1;
        
        private IBinder _binder;

        /// <summary>
        /// Returns null when context is null or carId is -1, so callers must check the result
        /// before starting the service.
        /// </summary>
        public static Intent CreateIntent(Context context, int carId)
        {
            Intent result = null;

            if ((context is not null) && (carId != -1))
            {
                result = new Intent(context, typeof(BackgroundLocationService));
                result.PutExtra(KeyCarId, carId);
            }

            return result;
        }

        public override void OnCreate()
        {
            base.OnCreate();
            
            // Notification channels exist only from Android 8 (API 26); below that the builder's
            // channel id is ignored.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var notificationManager = GetSystemService(NotificationService) as NotificationManager;
                if ((notificationManager != null) && (notificationManager.NotificationChannels != null))
                {
                    // add channel if it does not exist yet
                    if (notificationManager.NotificationChannels.All(x => x.Id != BackgroundLocationService.NotificationChannelId))
                    {
                        var channel = new NotificationChannel(NotificationChannelId, NotificationChannelName,
                            NotificationImportance.Default);
                        notificationManager.CreateNotificationChannel(channel);
                    }
                }
            }
            
            NotificationCompat.Builder notificationBuilder =
                new NotificationCompat.Builder(this, NotificationChannelId);
            
            // The PendingIntent to launch our activity if the user selects this notification
            Intent resultIntent = new Intent(this, typeof(StartupActivity));
            // The extra and the ClearTop plus SingleTop flags make a tap bring an existing
            // StartupActivity to the front and deliver the intent to it, instead of stacking a new
            // instance.
            resultIntent.PutExtra("tracking", true);
            resultIntent.AddFlags(ActivityFlags.ClearTop);
            resultIntent.AddFlags(ActivityFlags.SingleTop);
            // FLAG_IMMUTABLE is required on Android 12 or later for apps targeting that
            // version.
            var resultPendingIntent = PendingIntent.GetActivity(this, 0, resultIntent, PendingIntentFlags.Immutable);
            
            // Auto-cancel is off, so tapping leaves the notification in place; it is then passed
            // to StartForeground with id 64 in this same OnCreate, which puts the service in the
            // foreground as soon as it exists.
            Notification notification = notificationBuilder
                .SetContentIntent(resultPendingIntent)
                .SetSmallIcon(Res.Mipmap.icon)
                .SetAutoCancel(false)
                .SetTicker("ralvador is recording.")
                .SetContentTitle("ralvador")
                .SetContentText("ralvador is recording your current trip.")
                .Build();

            // Start foreground service
            StartForeground(64, notification);  
        }

        public override IBinder OnBind(Intent intent)
        {
            // Each bind creates a fresh binder wrapping this instance.
            _binder = new BackgroundLocationServiceBinder(this);
            return _binder;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // A sticky restart by the system can deliver a null intent, which resets _carId to -1
            // and keeps tracking from starting.
            _carId = intent?.GetIntExtra(KeyCarId, -1) ?? -1;

            return StartCommandResult.Sticky;
        }

        public async Task<bool> StartTrackingAsync()
        {
            var success = false;

            // Any earlier listening is stopped first, so the new StartListeningAsync call starts
            // from a clean state.
            if (CrossGeolocator.Current.IsListening)
            {
                await CrossGeolocator.Current.StopListeningAsync();
            }

            if (_carId != -1)
            {
                success = await CrossGeolocator.Current.StartListeningAsync(GpsConfigMinimumTime, GpsConfigMinimumDistance);
                
                if (success)
                {
                    // Removing before adding keeps a single subscription even when
                    // StartTrackingAsync runs several times.
                    CrossGeolocator.Current.PositionChanged -= OnPositionChanged;
                    CrossGeolocator.Current.PositionChanged += OnPositionChanged;
                }
            }

            return success;
        }

        private void OnPositionChanged(object sender, PositionEventArgs e)
        {
            var position = e.Position;

            if (position is not null)
            {
                var message = string.Format("{0}.{1}: Lat = {2}, Lng = {3}",
                    nameof(BackgroundLocationService),
                    nameof(OnPositionChanged), // method invoking this function
                    position.Latitude,
                    position.Longitude);

                Log.Debug(nameof(BackgroundLocationService), message);

                // 0, 0 as default location results in corrupt data transmission to server
                if (((int)position.Latitude != 0) || ((int)position.Longitude != 0))
                {
                    // The test above truncates each coordinate to int, so a fix is stored unless
                    // both latitude and longitude lie strictly between -1 and 1 degrees; for
                    // example 0.6, -0.4 truncates to 0, 0 and is skipped.
                    var location = new LocationModel
                    {
                        Timestamp = position.Timestamp,
                        CarId = _carId,
                        Latitude = position.Latitude,
                        Longitude = position.Longitude,
                        Altitude = position.Altitude,
                        Accuracy = position.Accuracy,
                        Speed = position.Speed
                    };

                    // The cache is fetched from the service locator for every fix rather than held
                    // in a field.
                    var locationCache = ServiceLocator.Current.GetInstance<ILocationCache>();

                    locationCache.Add(location);
                }
            }
        }

        public async Task<bool> StopTrackingAsync()
        {
            // Reports true when nothing was listening; the handler is removed only when listening
            // was active.
            var result = true;
            if (CrossGeolocator.Current.IsListening)
            {
                result = await CrossGeolocator.Current.StopListeningAsync();
                CrossGeolocator.Current.PositionChanged -= OnPositionChanged;
            }

            return result;
        }

        public override bool OnUnbind(Intent intent)
        {
            return base.OnUnbind(intent);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
