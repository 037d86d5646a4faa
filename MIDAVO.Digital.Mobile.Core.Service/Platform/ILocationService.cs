/*
 * Reports whether geolocation is available and the latest known location, and fetches the current
 * location with optional cancellation. It also starts or stops foreground tracking and per-car
 * background tracking, with each call returning a bool.
 */
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public interface ILocationService
    {
        bool IsGeoLocationAvailable { get; }

        Location LatestLocation { get; }


        Task<Location> CurrentLocationAsync();

        Task<Location> CurrentLocationAsync(CancellationToken cancellationToken);


        Task<bool> StartForegroundTrackingAsync();

        Task<bool> StopForegroundTrackingAsync();


        Task<bool> StartBackgroundTrackingAsync(int carId);

        Task<bool> StopBackgroundTrackingAsync();
    }
}
