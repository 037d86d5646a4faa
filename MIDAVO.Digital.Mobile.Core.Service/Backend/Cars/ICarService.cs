/*
 * Declares the backend car operations, from reading cars, events, telemetry and distances to
 * updating car data and sending lock, unlock, location and firmware reports. Each call is async
 * and wraps its payload in a ServiceResult.
 */
using System.Collections.Generic;
using MIDAVO.Digital.Global.Core.Common.App.Models;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars.Dto;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;

public interface ICarService
{
    Task<ServiceResult<List<CarModel>>> GetCars(string azureId, int userId);

    Task<ServiceResult<CarModel>> GetCar(string azureId, int userId, int carId);

    Task<ServiceResult<CarEventModel>> GetLastEvent(int carId);

    /// <summary>
    /// Events are read a page at a time, chosen by pageIndex and pageSize.
    /// </summary>
    Task<ServiceResult<List<CarEventLogModel>>> GetEvents(int userId, int carId, int pageIndex, int pageSize);

    /// <summary>
    /// This and GetDirectionsAsync both take user latitude and longitude before car latitude and
    /// longitude.
    /// </summary>
    Task<ServiceResult<CarDistance>> GetCarDistance(double userLatitude, double userLongitude, double carLatitude, double carLongitude);

    Task<ServiceResult<string>> GetDirectionsAsync(double userLatitude, double userLongitude, double carLatitude, double carLongitude);

    Task<ServiceResult<bool>> UpdateCar(string azureId, int carId, string carName, string licensePlate, byte[] image);

    Task<ServiceResult<bool>> UpdateCustomLocation(string azureId, int carId, string customLocation);

    Task<ServiceResult<TelemetryModel>> GetTelemetryData(string dongleId);

    /// <summary>
    /// Same result type as the dongle-id overload, but keyed by car id.
    /// </summary>
    Task<ServiceResult<TelemetryModel>> GetTelemetryData(int carId);

    Task<ServiceResult<bool>> SendEvent(CarEventModel carEventModel);

    Task<ServiceResult<bool>> SendLocations(int carId, List<LocationDto> locationDtos);

    Task<ServiceResult<bool>> SendFirmwareVersion(int carId, string firmwareVersion);

    Task<ServiceResult<bool>> CarLock(int carId);

    Task<ServiceResult<bool>> CarUnlock(int carId);
}
