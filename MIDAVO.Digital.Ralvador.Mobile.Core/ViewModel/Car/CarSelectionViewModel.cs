/*
 * Builds the car list for a selection screen by joining the session's car stream with the key
 * box's local key stream while the view is visible. ViewAppeared sets up the subscription and asks
 * for cars and key data. Each sampled pair replaces the car list and marks each car's
 * HasDigitalKey from a matching key that is still valid. It may start a notification poll, then
 * raises the Cars change and calls UpdateVehicles. ViewDisappeared disposes the subscription, and
 * RecentCars is read on demand from the current list and user settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using MIDAVO.Digital.Mobile.Core.Extensions;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car
{
    /// <summary>
    ///     Represents the CarSelectionView.
    /// </summary>
    public class CarSelectionViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// Caps notification polls per view appearance, so a poll's own key refresh cannot trigger
        /// endless further polls.
        /// </summary>
        private const int PollForNotificationMaxCount = 1;
        private readonly IConnectionService _connectionService;
        private readonly IKeyBoxService _keyBoxService;
        private readonly ISchedulerService _schedulerService;
        private readonly ISessionService _sessionService;
        private readonly IUserSettings _userSettings;

        /// <summary>
        /// The subscription assigns this field directly and raises the Cars change itself,
        /// bypassing the private setter.
        /// </summary>
        private List<CarSelectionItemModel> _cars;
        private IDisposable _carsSubscription;
        /// <summary>
        /// Holds the latest local key list from the combined stream and is replaced on every
        /// sampled emission.
        /// </summary>
        private List<LocalKeyInfo> _localKeyInfos;
        private int _pollForNotificationCount;

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="CarSelectionViewModel" /> class.
        /// </summary>
        /// <param name="sessionService">The session service.</param>
        public CarSelectionViewModel(ISessionService sessionService, ISchedulerService schedulerService, IKeyBoxService keyBoxService, IConnectionService connectionService, IUserSettings userSettings)
        {
            _schedulerService = schedulerService;
            _sessionService = sessionService;
            _keyBoxService = keyBoxService;
            _connectionService = connectionService;
            _userSettings = userSettings;
        }

        /// <summary>
        ///     Gets all cars.
        /// </summary>
        /// <value>The cars.</value>
        public List<CarSelectionItemModel> Cars
        {
            get => _cars;
            private set
            {
                if (value == null || !value.Any())
                {
                }

                // A null value becomes an empty list, so the getter returns a list after any set.
                _cars = value ?? new List<CarSelectionItemModel>();
                OnPropertyChanged(nameof(Cars));
            }
        }

        /// <summary>
        ///     Gets the top 3 recent cars used by the user.
        /// </summary>
        /// <value>
        ///     The recent cars.
        /// </value>
        public List<CarSelectionItemModel> RecentCars
        {
            get
            {
                var result = new List<CarSelectionItemModel>();
                // Takes the three newest history entries by timestamp, so five entries yield the
                // three latest, newest first.
                var recentCars = _userSettings.LastUsedCardIds.OrderByDescending(x => x.Timestamp).Take(3);
                foreach (var carHistoryModel in recentCars)
                {
                    // History entries whose car is not in the current list are skipped, so fewer
                    // than three cars can come back, and none when Cars is null.
                    var car = Cars?.FirstOrDefault(x => x.Id == carHistoryModel.CarId);
                    if (car != null)
                    {
                        result.Add(car);
                    }
                }

                return result;
            }
        }

        /// <summary>
        ///     Signal the ViewModel that the associated view appeared.
        /// </summary>
        public override void ViewAppeared()
        {
            base.ViewAppeared();

            // last command has been executed -> in "idle" state
            Notifier.OnNext(StateIdle);

            // Reset on each appearance so one poll can run again.
            _pollForNotificationCount = 0;

            if (_sessionService != null)
            {
                // A null car collection maps to an empty list, so the combined pair always holds a
                // list.
                var carsSubject = _sessionService.CarsObservable
                    .Select(cars => cars != null ? cars.Select(c => new CarSelectionItemModel(c)).ToList() : new List<CarSelectionItemModel>());

                // A null key collection maps to an empty list.
                var localKeysObservable = _keyBoxService
                    .LocalKeysObservable
                    .Select(x => x != null ? x.ToList() : new List<LocalKeyInfo>())
                    .DistinctUntilChanged(new ListComparer<LocalKeyInfo>()); // Updates when the local state of one or more keys changes.

                _keyBoxService.UpdateLocalKeyInformation();

                // CombineLatest emits only once both streams have produced a value, then pairs the
                // latest of each on every change. Sample passes at most one pair per 500 ms and
                // drops the ones in between, and handling runs on the main thread scheduler.
                _carsSubscription = carsSubject
                    .CombineLatest(
                        localKeysObservable,
                        (cars, keys) => new Tuple<List<CarSelectionItemModel>, List<LocalKeyInfo>>(cars, keys))
                    .Sample(TimeSpan.FromMilliseconds(500))
                    .ObserveOn(_schedulerService.MainThreadScheduler)
                    .Subscribe(x =>
                    {
                        var cars = x.Item1;
                        _localKeyInfos = x.Item2;
                        if (cars != null)
                        {
                            _cars = cars;
                            if (_localKeyInfos != null)
                            {
                                // First apply data from local storage
                                ApplyLocalKeyStates(ref _cars, ref _localKeyInfos);

                                // Then poll for notifications which updates _localKeyInfos and updates the UI again.
                                if (_cars.Where(car => !car.HasCarApi).Any(car => !car.HasDigitalKey.HasValue || !car.HasDigitalKey.Value)
                                    && _cars.All(car => car.Id != default))
                                {
                                    // Reached only when some car without a car API lacks a
                                    // confirmed digital key and every car has a non-default Id.
                                    if (_connectionService.IsConnected)
                                    {
                                        // The poll callback refreshes local keys, which can push a
                                        // changed key list back into this subscription, and the
                                        // counter keeps that from polling again.
                                        if (_pollForNotificationCount < PollForNotificationMaxCount)
                                        {
                                            _pollForNotificationCount++;
                                            _keyBoxService.PollForNotifications(() => { _keyBoxService.UpdateLocalKeyInformation(); });
                                        }
                                    }
                                    else
                                    {
                                        // Still update if we don't have a connection.
                                        _keyBoxService.UpdateLocalKeyInformation();
                                    }
                                }
                            }

                            // Raised here because _cars was assigned without going through the
                            // setter.
                            OnPropertyChanged(nameof(Cars));
                            UpdateVehicles(Cars);
                        }
                    });

                // Cars requested here arrive through CarsObservable into the subscription above.
                _sessionService.LoadCarsAsync(false);
                // Asks for local keys again now that the subscription exists, so a key list
                // reaches the combined stream.
                _keyBoxService.UpdateLocalKeyInformation();
            }
        }

        /// <summary>
        /// Hook for derived view models. It receives the list after key states are applied, on the
        /// main thread scheduler, and the base version does nothing.
        /// </summary>
        protected virtual void UpdateVehicles(List<CarSelectionItemModel> vehicles)
        {
        }

        /// <summary>
        ///     Apply the local key states to the list of cars.
        /// </summary>
        /// <param name="cars">The cars.</param>
        /// <param name="keys">The keys.</param>
        private void ApplyLocalKeyStates(ref List<CarSelectionItemModel> cars, ref List<LocalKeyInfo> keys)
        {
            // With an empty car list or null keys, nothing changes and each car keeps its previous
            // HasDigitalKey.
            if (cars != null && cars.Any() && keys != null)
            {
                foreach (var item in cars)
                {
                    // A car with a null BoxId can match a key whose BoxId is also null.
                    var keyInfo = keys.ForBox(item?.BoxId);
                    var validBefore = keyInfo?.ValidBefore;

                    // A key counts only when its ValidBefore is strictly after local now. For
                    // example, ValidBefore 10:00 at 09:59 gives true, while no matching key or no
                    // ValidBefore gives false.
                    if ((validBefore.HasValue && DateTime.Now < validBefore.Value))
                    {
                        item.HasDigitalKey = true;
                    }
                    else
                    {
                        item.HasDigitalKey = false;
                    }
                }
            }
        }

        /// <summary>
        ///     Signal the ViewModel that the associated view disappeared.
        /// </summary>
        public override void ViewDisappeared()
        {
            base.ViewDisappeared();

            // Clearing the field afterwards makes a second ViewDisappeared skip disposal.
            if (_carsSubscription != null)
            {
                try
                {
                    _carsSubscription.Dispose();
                }
                catch (Exception)
                {
                    // ignored
                }

                _carsSubscription = null;
            }
        }
    }
}
