// Stand-in of Plugin.Geolocator for this machine: the phone's location provider, holding the
// device's position (none until one is set) and whether location is switched on; setting a
// position while listening reports it as a position change. Only the members the app calls.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static bool IsSupported => true;

        public static IGeolocator Current { get; } = new Geolocator();
    }

    public class Geolocator : IGeolocator
    {
        private Position _position;

        public event EventHandler<PositionEventArgs> PositionChanged;

        public bool IsGeolocationEnabled { get; set; } = true;

        public bool IsGeolocationAvailable => true;

        public bool IsListening { get; private set; }

        /// <summary>
        /// Where the device is now; null while it has no fix.
        /// </summary>
        public Position Position
        {
            get => _position;
            set
            {
                _position = value;
                if (IsListening && value != null)
                {
                    PositionChanged?.Invoke(this, new PositionEventArgs(value));
                }
            }
        }

        /// <summary>
        /// timeout and includeHeading are ignored here, so the call returns at once with the stored
        /// position, unlike the plugin, which waits for a fix until the timeout.
        /// </summary>
        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? cancelToken = null, bool includeHeading = false)
        {
            cancelToken?.ThrowIfCancellationRequested();
            return Task.FromResult(IsGeolocationEnabled ? _position : null);
        }

        public Task<Position> GetLastKnownLocationAsync() => Task.FromResult(_position);

        /// <summary>
        /// minimumTime and minimumDistance are ignored in this stub, so every position that is set
        /// is reported; the plugin uses them to throttle updates.
        /// </summary>
        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false)
        {
            IsListening = IsGeolocationEnabled;
            return Task.FromResult(IsListening);
        }

        public Task<bool> StopListeningAsync()
        {
            IsListening = false;
            return Task.FromResult(true);
        }
    }
}

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = DateTimeOffset.Now;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTimeOffset Timestamp { get; set; }
        public double Accuracy { get; set; }
        public double Speed { get; set; }
        public double Altitude { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public interface IGeolocator
    {
        event EventHandler<PositionEventArgs> PositionChanged;
        bool IsGeolocationEnabled { get; }
        bool IsGeolocationAvailable { get; }
        bool IsListening { get; }
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? cancelToken = null, bool includeHeading = false);
        Task<Position> GetLastKnownLocationAsync();
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false);
        Task<bool> StopListeningAsync();
    }
}
