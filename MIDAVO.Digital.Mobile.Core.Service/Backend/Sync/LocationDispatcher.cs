using System;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars.Dto;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Sync
{
    /// <summary>
    /// Class to handle the dispatching of locations.
    /// </summary>
    public class LocationDispatcher
    {
        /// <summary>
        /// The lock is static, so all dispatcher instances share it. Two threads cannot send and
        /// delete the same cached locations at the same time.
        /// </summary>
        private static readonly object Lock = new object();

        #region CTor
        private readonly ILocationCache _locationCache;
        private readonly ICarService _carService;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationDispatcher" /> class.
        /// </summary>
        /// <param name="locationCache">Cache for storing locations locally.</param>
        /// <param name="carService">Service to handle car sharing logic, like fetching cars, sending events.</param>
        public LocationDispatcher(ILocationCache locationCache, ICarService carService)
        {
            _locationCache = locationCache;
            _carService = carService;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Dispatches all locations.
        /// </summary>
        /// <returns>Whether all locations were sent successfully or not.</returns>
        public bool DispatchAll()
        {
            var done = true;

            lock (Lock)
            {
                // Locations are grouped by car, so each car gets one SendLocations request.
                var locationLists = _locationCache.Get().GroupBy(x => x.CarId, (carId, locations) => new {CarId = carId, Locations = locations});
                foreach (var locationList in locationLists)
                {
                    var carId = locationList.CarId;
                    var locationDtoList =
                        locationList.Locations.Select(x => new LocationDto()
                        {
                            Timestamp = x.Timestamp,
                            Latitude = x.Latitude,
                            Longitude = x.Longitude,
                            Altitude = x.Altitude,
                            Accuracy = x.Accuracy,
                            Speed = x.Speed
                        })
                        .ToList();

                    try
                    {
                        var sendResult = _carService.SendLocations(carId, locationDtoList).Result;
                        // A send that is rejected without an exception keeps that car's locations
                        // and moves on to the next car. Only an exception stops the loop and
                        // returns false.
                        if (sendResult.Model)
                        {
                            _locationCache.Delete(locationList.Locations);
                        }
                    }
                    catch (Exception)
                    {
                        done = false;
                        break;
                    }
                }
            }

            return done;
        }

        #endregion
    }
}
