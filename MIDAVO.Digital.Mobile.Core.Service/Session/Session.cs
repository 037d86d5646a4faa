using System.Collections.Generic;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Box;

namespace MIDAVO.Digital.Mobile.Core.Service.Session
{
    /// <summary>
    /// The signed-in user's state: the user, the cars, the selected car and its status, the last
    /// event of each car and the keys stored on this device.
    /// </summary>
    public class Session
    {
        private readonly IKeyBoxService _keyBoxService;
        private readonly Dictionary<int, CarEventModel> _carEvents = new Dictionary<int, CarEventModel>();

        public Session(UserModel user, IKeyBoxService keyBoxService)
        {
            User = user;
            _keyBoxService = keyBoxService;
        }

        public UserModel User { get; private set; }

        public IReadOnlyList<CarModel> Cars { get; private set; } = new List<CarModel>();

        /// <summary>
        /// CarModel.InvalidCarId while no car is selected.
        /// </summary>
        public int CurrentCarId { get; private set; } = CarModel.InvalidCarId;

        public CarModel CurrentCar => Cars.FirstOrDefault(x => x?.Id == CurrentCarId);

        public CarStatus CurrentCarStatus { get; private set; }

        public List<LocalKeyInfo> LocalKeyInfos { get; private set; } = new List<LocalKeyInfo>();

        public void UpdateUser(UserModel user)
        {
            User = user;
        }

        public void UpdateCars(List<CarModel> cars)
        {
            Cars = cars ?? new List<CarModel>();
        }

        /// <summary>
        /// Selects the car with <paramref name="carId"/>, or the first car when there is none with
        /// that id; returns the id selected, CarModel.InvalidCarId when there are no cars.
        /// </summary>
        public int UpdateCurrentCarId(int carId)
        {
            var car = Cars.FirstOrDefault(x => x?.Id == carId) ?? Cars.FirstOrDefault(x => x != null);
            CurrentCarId = car?.Id ?? CarModel.InvalidCarId;
            return CurrentCarId;
        }

        public void UpdateCarEvent(CarEventModel carEvent)
        {
            if (carEvent != null)
            {
                lock (_carEvents)
                {
                    _carEvents[carEvent.CarId] = carEvent;
                }
            }
        }

        public CarEventModel GetCarEvent(int carId)
        {
            lock (_carEvents)
            {
                return _carEvents.TryGetValue(carId, out var carEvent) ? carEvent : null;
            }
        }

        public void UpdateLocalKeys(List<LocalKeyInfo> localKeyInfos)
        {
            LocalKeyInfos = localKeyInfos ?? new List<LocalKeyInfo>();
        }

        /// <summary>
        /// A car API is Connected; a box in reach is Available, or Connected after a sent command;
        /// a box out of reach is NotAvailable, or Locked after a Closed event; no box is Unknown.
        /// </summary>
        public void UpdateCarStatus()
        {
            var car = CurrentCar;
            var carEvent = car != null ? GetCarEvent(car.Id) : null;
            var boxId = car?.BoxId();
            var status = CarStatus.Unknown;
            if (car != null && car.HasCarApi)
            {
                status = CarStatus.Connected;
            }
            else if (!string.IsNullOrEmpty(boxId))
            {
                if (_keyBoxService.IsBoxInReach(boxId))
                {
                    status = EventType.CommandSent == carEvent?.Type ? CarStatus.Connected : CarStatus.Available;
                }
                else
                {
                    status = EventType.Closed == carEvent?.Type ? CarStatus.Locked : CarStatus.NotAvailable;
                }
            }

            CurrentCarStatus = status;
        }
    }
}
