/*
 * Wraps the backend car calls in ServiceResult values, caches cars and the last event in the local
 * database, and falls back to a bundled dummy car. GetCar and GetCars first push any locally saved
 * custom locations to the backend through ConsolidateCustomLocationsAsync. They then fetch from
 * the backend, store what arrives and read it back from the database, so callers see the local
 * copy. Write and command methods send data through IAppDataFactory and map an Ok status to a true
 * model. Many of them catch exceptions, put the message on the result and report the error to
 * analytics. Directions come from a plain HTTP request rather than the data factory.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using MIDAVO.Digital.Global.Core.Common.App.Models;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Global.Core.Common.Shared.Models;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars.Dto;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Cars
{
    public class CarService : ICarService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IAppDataFactory _appDataFactory;
        private readonly IDatabase _database;
        private readonly IDevice _device;

        /// <summary>
        /// Loaded once from the embedded dummy_car.json and handed out as the same instance
        /// whenever no real car is available.
        /// </summary>
        private readonly CarModel _dummyCar;

        public CarService(IAppDataFactory appDataFactory, IDatabase database, IAnalyticsService analyticsService, IDevice device)
        {
            _appDataFactory = appDataFactory;
            _database = database;
            _analyticsService = analyticsService;
            _device = device;

            // Use dummy car when, no car was assigned from the backend
            var fileContent = ResourceHelper.ReadResourceAsString("dummy_car.json");
            // If the resource deserializes to null, _dummyCar stays null and is not localized;
            // GetCars would then put that null into its fallback list.
            _dummyCar = JsonConvert.DeserializeObject<CarModel>(fileContent);
            if (_dummyCar != null)
            {
                _dummyCar.Name = Strings.dummy_car_name;
                _dummyCar.Brand = Strings.dummy_car_brand;
            }
        }

        /// <summary>
        /// The dummy id returns the bundled car without touching the backend or database. Any other
        /// id stores the backend copy and then always reads the car back from the database, so the
        /// result comes from the local store even after a good fetch. A failure in either step is
        /// swallowed and leaves car as it was. The model is null when the car is unknown or its
        /// assignment has ended.
        /// </summary>
        public async Task<ServiceResult<CarModel>> GetCar(string azureId, int userId, int carId)
        {
            // When the backend is not reachable, the car gets updated on the next main action
            await ConsolidateCustomLocationsAsync(azureId);
            var serviceResult = new ServiceResult<CarModel>(null);

            CarModel car = null;
            if (carId == CarModel.DummyCarId)
            {
                car = _dummyCar;
            }
            else
            {
                try
                {
                    var hRes = await _appDataFactory.GetCar(userId, carId);
                    if (hRes.Status == ResultStatus.Ok)
                    {
                        car = JsonConvert.DeserializeObject<CarModel>(hRes.Data);
                        if (car != null)
                        {
                            _database.CreateOrUpdateCar(car);
                        }
                    }
                }
                catch (Exception exception)
                {
                }
                try
                {
                    car = _database.GetCar(carId);
                    // The null-conditional comparison is false for a car with no AssignmentEnd, so
                    // that car is kept. An end of yesterday makes car null, so the result model is
                    // null.
                    if (car?.AssignmentEnd < DateTimeOffset.UtcNow)
                    {
                        car = null;
                    }
                }
                catch (Exception exception)
                {
                }
            }


            if (car != null)
            {
                serviceResult = new ServiceResult<CarModel>(car);
            }

            return serviceResult;
        }

        /// <summary>
        /// Builds the list in stages. First the cached non-expired cars are marked LocalStorage. If
        /// the backend answers Ok, its list plus future assignments is filtered, stored and re-read
        /// as Server. An empty final list is replaced by a one-element list holding the dummy car,
        /// which keeps the message and timestamps.
        /// </summary>
        public async Task<ServiceResult<List<CarModel>>> GetCars(string azureId, int userId)
        {
            // When the backend is not reachable, the car gets updated on the next main action
            await ConsolidateCustomLocationsAsync(azureId);
            var serviceResult = new ServiceResult<List<CarModel>>(new List<CarModel>());
            try
            {
                var cars = _database?.GetCars() ?? new List<CarModel>();
                DateTimeOffset now = DateTimeOffset.UtcNow;
                // Keeps cars with no end or an end after now; a car ending exactly at now is
                // excluded.
                cars = cars.Where(x => !x.AssignmentEnd.HasValue || now < x.AssignmentEnd.Value).ToList();
                serviceResult = new ServiceResult<List<CarModel>>(cars)
                {
                    Source = DataSources.LocalStorage
                };

                HttpClientResult hRes = await _appDataFactory.GetCars(userId);
                if (hRes.Status == ResultStatus.Ok)
                {
                    // If the body deserializes to null, the code below throws inside the inner or
                    // outer try, and either catch leaves the cached LocalStorage result in place.
                    List<CarModel> remoteCarList = JsonConvert.DeserializeObject<List<CarModel>>(hRes.Data);
                    // Future assignments come from a separate call. If it fails, its model is null
                    // and only the current list is used.
                    List<CarModel> futureCarList = (await GetCarsWithFutureAssignments(userId)).Model;
                    if (futureCarList != null && futureCarList.Any())
                    {
                        remoteCarList.AddRange(futureCarList);
                    }
                    try
                    {
                        // Only cars with at least one non-null product assignment of type Hardware
                        // or Demo are stored; cars without assignments are dropped before saving.
                        remoteCarList = remoteCarList.Where(x => x.ProductAssignments != null && x.ProductAssignments.Any(assignment => assignment != null && (assignment.Type.Id == ProductTypes.Hardware || assignment.Type.Id == ProductTypes.Demo))).ToList();
                        // The filtered backend list is written before the read-back below, so that
                        // read includes it.
                        _database?.CreateOrUpdateCars(remoteCarList);
                        // Reloaded from the database with the same expiry filter as the cached
                        // path, so expired cars still in the cache are not returned.
                        cars = _database?.GetCars()?.Where(x => x == null || !x.AssignmentEnd.HasValue || now < x.AssignmentEnd.Value).ToList();
                        serviceResult = new ServiceResult<List<CarModel>>(cars)
                        {
                            Source = DataSources.Server
                        };
                        // Created and Modified are taken from the first element in database order,
                        // not from the newest car.
                        if (cars != null && cars.Any(x => x != null))
                        {
                            serviceResult.Created = cars.First().Created;
                            serviceResult.Modified = cars.First().Modified;
                        }
                    }
                    catch (Exception exception)
                    {
                        _analyticsService.TrackError(exception);
                    }
                }
            }
            catch (Exception ex)
            {
                _analyticsService.TrackError(ex);
                serviceResult.Message = ex.Message;
            }

            // Only an empty list triggers the dummy fallback. A null model, which can come from a
            // null database read after the server refresh, is returned as is.
            if (serviceResult.Model != null && !serviceResult.Model.Any())
            {
                // No car found => Dummy car
                List<CarModel> cars = new List<CarModel>();
                cars.Add(_dummyCar);
                ServiceResult<List<CarModel>> sr = new ServiceResult<List<CarModel>>(cars)
                {
                    Message = serviceResult.Message,
                    Created = serviceResult.Created,
                    Modified = serviceResult.Modified,
                    Source = DataSources.Dummy
                };
                serviceResult = sr;
            }

            return serviceResult;
        }

        /// <summary>
        /// Starts from the cached event, so a non-Ok status or an exception still returns the last
        /// known event, with the message attached. On Ok the backend event replaces it and is
        /// cached.
        /// </summary>
        public async Task<ServiceResult<CarEventModel>> GetLastEvent(int carId)
        {
            var serviceResult = new ServiceResult<CarEventModel>(_database.GetCarEvent(carId));
            try
            {
                var lastEventResult = await _appDataFactory.GetLastCarEvent(carId);
                if (lastEventResult.Status == ResultStatus.Ok)
                {
                    var model = JsonConvert.DeserializeObject<CarEventModel>(lastEventResult.Data);
                    serviceResult = new ServiceResult<CarEventModel>(model);
                    _database.CreateOrUpdateCarEvent(model);
                }
                else
                {
                    serviceResult.Message = lastEventResult.Message;
                }
            }
            catch (Exception ex)
            {
                _analyticsService.TrackError(ex);
                serviceResult.Message = ex.Message;
            }
            return serviceResult;
        }

        /// <summary>
        /// Pages by offset with a zero-based pageIndex: page 2 with size 20 gives skip 40. A non-Ok
        /// status gives a null model. Exceptions from the data factory or from deserialization
        /// reach the caller.
        /// </summary>
        public async Task<ServiceResult<List<CarEventLogModel>>> GetEvents(int userId, int carId, int pageIndex, int pageSize)
        {
            var serviceResult = new ServiceResult<List<CarEventLogModel>>(null);
            var skip = pageIndex * pageSize;
            var hRes = await _appDataFactory.GetCarEvents(carId, userId, skip, pageSize);
            if (hRes.Status == ResultStatus.Ok)
            {
                var list = JsonConvert.DeserializeObject<List<CarEventLogModel>>(hRes.Data);
                serviceResult = new ServiceResult<List<CarEventLogModel>>(list);
            }
            return serviceResult;
        }

        /// <summary>
        /// The backend computes the distance from the four coordinates. A non-Ok status or any
        /// exception gives a null model.
        /// </summary>
        public async Task<ServiceResult<CarDistance>> GetCarDistance(double userLatitude, double userLongitude, double carLatitude, double carLongitude)
        {
            ServiceResult<CarDistance> serviceResult;

            try
            {
                var distanceResult = await _appDataFactory.GetDistance(new CarDistance()
                {
                    DeviceLatitude = userLatitude,
                    DeviceLongitude = userLongitude,
                    CarLatitude = carLatitude,
                    CarLongitude = carLongitude
                });

                if (distanceResult.Status == ResultStatus.Ok)
                {
                    var data = JsonConvert.DeserializeObject<CarDistance>(distanceResult.Data);
                    serviceResult = new ServiceResult<CarDistance>(data);
                }
                else
                {
                    serviceResult = new ServiceResult<CarDistance>(null);
                }
            }
            catch (Exception ex)
            {
                // Timeouts, cancellations and socket errors return early without being reported to
                // analytics; every other exception falls through and is tracked.
                switch (ex)
                {
                    case TimeoutException _:
                    case TaskCanceledException _:
                    // for Maui devices, the timeout exception is a SocketException
                    case System.Net.Sockets.SocketException _:
                        serviceResult = new ServiceResult<CarDistance>(null);
                        return serviceResult;
                }

                _analyticsService.TrackError(ex);
                serviceResult = new ServiceResult<CarDistance>(null);
            }

            return serviceResult;
        }

        /// <summary>
        /// Calls the Google Directions web service directly and returns the raw JSON body as the
        /// model; a non-success status leaves it null. Exceptions from the request are not caught,
        /// and a new HttpClient is created and disposed on every call.
        /// </summary>
        public async Task<ServiceResult<string>> GetDirectionsAsync(double userLatitude, double userLongitude, double carLatitude, double carLongitude)
        {
            var serviceResult = new ServiceResult<string>(null);

            using (var httpClient = new HttpClient())
            {
                // Invariant culture keeps the decimal point a period. Under a German culture 48.1
                // would become "48,1" and break the comma-separated coordinate pair in the query.
                var uLat = userLatitude.ToString(CultureInfo.InvariantCulture);
                var uLong = userLongitude.ToString(CultureInfo.InvariantCulture);

                var cLat = carLatitude.ToString(CultureInfo.InvariantCulture);
                var cLong = carLongitude.ToString(CultureInfo.InvariantCulture);

                var apiKey = "YOUR_GOOGLE_MAPS_API_KEY";

                // Add parameters
                var url = $"https://maps.googleapis.com/maps/api/directions/json?origin={uLat},{uLong}&destination={cLat},{cLong}&key={apiKey}";

                // Execute API request
                var result = await httpClient.GetAsync(url);

                if (result.IsSuccessStatusCode)
                {
                    var content = await result.Content.ReadAsStringAsync();
                    serviceResult = new ServiceResult<string>(content);
                }
            }

            return serviceResult;
        }

        /// <summary>
        /// Sends name, license plate and image as a CarProfile with FuelType set to null. Returns
        /// true only on Ok, otherwise the backend or exception message; the local database is not
        /// updated here.
        /// </summary>
        public async Task<ServiceResult<bool>> UpdateCar(string azureId, int carId, string carName, string licensePlate, byte[] image)
        {
            var serviceResult = new ServiceResult<bool>(false);
            try
            {
                var dto = new CarProfile()
                {
                    Name = carName,
                    LicensePlate = licensePlate,
                    FuelType = null,
                    Image = image
                };
                var hRes = await _appDataFactory.UpdateCarData(azureId, carId, dto);
                if (hRes.Status == ResultStatus.Ok)
                {
                    serviceResult = new ServiceResult<bool>(true);
                }
                else
                {
                    serviceResult.Message = hRes.Message;
                }
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
                serviceResult.Message = exception.Message;
            }
            return serviceResult;
        }

        /// <summary>
        /// Wraps the text in a JSON object with one property "cl", so "Garage" becomes
        /// {"cl":"Garage"}. ConsolidateCustomLocationsAsync also calls this and deletes the saved
        /// entry when the model is true.
        /// </summary>
        public async Task<ServiceResult<bool>> UpdateCustomLocation(string azureId, int carId, string customLocation)
        {
            var serviceResult = new ServiceResult<bool>(false);
            try
            {
                var locationClazz = new {
                    cl = customLocation
                };

                var json = JsonConvert.SerializeObject(locationClazz);

                var hRes = await _appDataFactory.UpdateCustomLocation(azureId, carId, json);
                if (hRes.Status == ResultStatus.Ok)
                {
                    serviceResult = new ServiceResult<bool>(true);
                }
                else
                {
                    serviceResult.Message = hRes.Message;
                }
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
                serviceResult.Message = exception.Message;
            }
            return serviceResult;
        }

        /// <summary>
        /// A null or empty dongle id returns a null model without a call. The data factory call is
        /// outside the try, so its exceptions reach the caller; an empty body gives a null model.
        /// </summary>
        public async Task<ServiceResult<TelemetryModel>> GetTelemetryData(string dongleId)
        {
            var result = new ServiceResult<TelemetryModel>(null);
            if (!string.IsNullOrEmpty(dongleId))
            {
                var hRes = await _appDataFactory.GetAppCarTelemetryDataBySerialNumber(dongleId);

                try
                {
                    if (ResultStatus.Ok == hRes.Status && !string.IsNullOrEmpty(hRes.Data))
                    {
                        var model = JsonConvert.DeserializeObject<TelemetryModel>(hRes.Data);
                        result = new ServiceResult<TelemetryModel>(model);
                    }
                }
                catch (Exception exception)
                {
                    result.Message = exception.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as the dongle overload, keyed by car id and without an input check.
        /// </summary>
        public async Task<ServiceResult<TelemetryModel>> GetTelemetryData(int carId)
        {
            var result = new ServiceResult<TelemetryModel>(null);
            var hRes = await _appDataFactory.GetAppCarTelemetryDataByCarId(carId);

            try
            {
                if (ResultStatus.Ok == hRes.Status && !string.IsNullOrEmpty(hRes.Data))
                {
                    var model = JsonConvert.DeserializeObject<TelemetryModel>(hRes.Data);
                    result = new ServiceResult<TelemetryModel>(model);
                }
            }
            catch (Exception exception)
            {
                result.Message = exception.Message;
            }
            return result;
        }

        /// <summary>
        /// Builds the event JSON by hand, with TelemetryData and Data embedded as JSON strings
        /// rather than nested objects. The reply "Event already exists" also counts as success, so
        /// resending an event returns true.
        /// </summary>
        public async Task<ServiceResult<bool>> SendEvent(CarEventModel carEventModel)
        {
            var result = new ServiceResult<bool>(false);
            if (carEventModel != null)
            {
                try
                {
                    var created = carEventModel.Created;
                    // An unspecified Created is treated as local time, so the cast takes the
                    // device offset: 10:00 on a UTC+2 device becomes 10:00+02:00. A Utc value
                    // keeps offset zero.
                    if (created.Kind == DateTimeKind.Unspecified)
                    {
                        created = DateTime.SpecifyKind(created, DateTimeKind.Local);
                    }
                    var createdWithTimeZone = (DateTimeOffset)created;

                    var eventData = new JObject
                    {
                        { "TimeStamp",  carEventModel.Created},
                        { "TimeStampWithTimeZone", createdWithTimeZone },
                        { "CarId", carEventModel.CarId },
                        { "UserId", carEventModel.UserId },
                        { "Type", (int)carEventModel.Type }
                    };
                    var telemetryData = new JObject
                    {
                        { "CurrentLatitude", carEventModel.Latitude},
                        { "CurrentLongitude", carEventModel.Longitude}
                    };
                    // Serialized to a compact string first, so TelemetryData arrives as a string
                    // containing JSON, not as an object.
                    var telemetryDataContent = telemetryData.ToString(Formatting.None);
                    eventData.Add("TelemetryData", telemetryDataContent);
                    if (carEventModel.Payload != null)
                    {
                        // Sets DeviceInfo on the caller's own Payload before serializing it.
                        carEventModel.Payload.DeviceInfo = _device.DeviceInfo;
                        var dataContent = JsonConvert.SerializeObject(carEventModel.Payload, Formatting.None);
                        eventData.Add("Data", dataContent);
                    }
                    var json = eventData.ToString(Formatting.None);

                    var hRes = await _appDataFactory.TrackEvent(json);
                    // The duplicate case matches the exact message text.
                    if (hRes.Status == ResultStatus.Ok || "Event already exists".Equals(hRes.Message))
                    {
                        result = new ServiceResult<bool>(true);
                    }
                    else
                    {
                        result.Message = hRes.Message;
                    }
                }
                catch (Exception exception)
                {
                    result.Message = exception.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// A null or empty list returns false without a call. Every exception is swallowed and also
        /// returns false.
        /// </summary>
        public async Task<ServiceResult<bool>> SendLocations(int carId, List<LocationDto> locationDtos)
        {
            var result = new ServiceResult<bool>(false);

            try
            {
                if (locationDtos != null && locationDtos.Any())
                {
                    // Uses LocationDto's short property names, for example ts, lat and lng.
                    var json = JsonConvert.SerializeObject(locationDtos, Formatting.None);

                    HttpClientResult hcRes = await _appDataFactory.SendLocations(carId, json);

                    if (hcRes.Status == ResultStatus.Ok)
                    {
                        result = new ServiceResult<bool>(true);
                    }
                }
            }

            catch (Exception exception)
            {
                // do nothing here, just continue normal processing
            }

            return result;
        }

        /// <summary>
        /// An empty firmware version returns false without a call. Exceptions from the data factory
        /// are not caught.
        /// </summary>
        public async Task<ServiceResult<bool>> SendFirmwareVersion(int carId, string firmwareVersion)
        {
            var result = new ServiceResult<bool>(false);

            if (!string.IsNullOrEmpty(firmwareVersion))
            {
                var hcRes = await _appDataFactory.SendFirmwareVersion(carId, firmwareVersion);
                if (hcRes.Status == ResultStatus.Ok)
                {
                    result = new ServiceResult<bool>(true);
                }
            }

            return result;
        }

        /// <summary>
        /// True only on Ok; other statuses give false with no message, and exceptions reach the
        /// caller.
        /// </summary>
        public async Task<ServiceResult<bool>> CarLock(int carId)
        {
            var result = new ServiceResult<bool>(false);

            var hRes = await _appDataFactory.CarApiLockAsync(carId);
            if (hRes.Status == ResultStatus.Ok)
            {
                result = new ServiceResult<bool>(true);
            }

            return result;
        }

        /// <summary>
        /// Same contract as CarLock, for the unlock command.
        /// </summary>
        public async Task<ServiceResult<bool>> CarUnlock(int carId)
        {
            var result = new ServiceResult<bool>(false);

            var hRes = await _appDataFactory.CarApiUnlockAsync(carId);
            if (hRes.Status == ResultStatus.Ok)
            {
                result = new ServiceResult<bool>(true);
            }

            return result;
        }

        /// <summary>
        /// Sends each locally saved custom location to the backend in turn and deletes it only
        /// after a true result, so failed entries wait for the next GetCar or GetCars call.
        /// UpdateCustomLocation catches its own errors, so only a database exception stops the
        /// loop, and it is swallowed.
        /// </summary>
        private async Task ConsolidateCustomLocationsAsync(string azureId)
        {
            try
            {
                if (_database != null)
                {
                    List<CustomLocationModel> customLocations = _database.GetCustomLocations() ?? new List<CustomLocationModel>();
                    foreach (CustomLocationModel customLocation in customLocations.Where(x => x != null))
                    {
                        var res = await UpdateCustomLocation(azureId, customLocation.CarId, customLocation.CustomLocation);
                        if (res.Model)
                        {
                            _database.DeleteCustomLocation(customLocation.CarId);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // fail silently
            }
        }

        /// <summary>
        /// Gives a null model on a non-Ok status, an empty body or an exception; GetCars treats
        /// null and empty alike.
        /// </summary>
        private async Task<ServiceResult<List<CarModel>>> GetCarsWithFutureAssignments(int userId)
        {
            ServiceResult<List<CarModel>> serviceResult = new ServiceResult<List<CarModel>>(null);
            try
            {
                HttpClientResult hRes = await _appDataFactory.GetCarsWithFutureAssignments(userId);
                if (ResultStatus.Ok == hRes.Status)
                {
                    var json = hRes.Data;
                    if (!string.IsNullOrEmpty(json))
                    {
                        var futureCars = JsonConvert.DeserializeObject<List<CarModel>>(json);
                        serviceResult = new ServiceResult<List<CarModel>>(futureCars);
                    }
                }
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
            }
            return serviceResult;
        }
    }
}
