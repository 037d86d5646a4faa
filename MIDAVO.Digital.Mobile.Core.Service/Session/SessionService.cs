/*
 * Keeps the logged-in user's Session and publishes the selected car, the car list, invitations,
 * invited users and push messages through Rx subjects. Login restores the user from the local
 * database or authenticates through OAuth, builds a Session from stored or fetched cars, then
 * hooks up key box availability events, throttled local-key updates and push notifications. Push
 * messages lead either to a refresh of one car and its last event or to a full reload of cars or
 * invited users, and are then re-published. Car selection, box events and sent commands recompute
 * a CarStatus from the car, its last event and whether its box is in reach. Logout runs under a
 * static semaphore, removes these hooks, clears stored data and the token cache, and resets the
 * subjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Config;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Sync;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.Settings;


namespace MIDAVO.Digital.Mobile.Core.Service.Session
{
    public class SessionService : ISessionService
    {
        /// <summary>
        /// Only LogoutAsync takes this semaphore. Because it is static, every SessionService
        /// instance in the process shares it, so overlapping logouts run one after another.
        /// </summary>
        private static readonly SemaphoreSlim SyncRoot = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Holds the CarInfo of the selected car and starts as null. New subscribers get the latest
        /// value at once, and the CarInfo property reads it directly. Null means no car is selected
        /// or the user has logged out.
        /// </summary>
        private readonly BehaviorSubject<CarInfo> _carInfoSubject = new BehaviorSubject<CarInfo>(null);
        /// <summary>
        /// Starts as an empty list, so subscribers never receive null here. CreateSessionAsync and
        /// LoadCarsAsync push into it, and logout empties it again.
        /// </summary>
        private readonly BehaviorSubject<List<CarModel>> _carsSubject = new BehaviorSubject<List<CarModel>>(new List<CarModel>());
        /// <summary>
        /// Starts as null and is fed only by SaveInvitation, so subscribers see nothing until an
        /// invitation is saved during this run.
        /// </summary>
        private readonly BehaviorSubject<InvitationModel> _invitationSubject = new BehaviorSubject<InvitationModel>(null);
        /// <summary>
        /// Starts with an empty model rather than null, and logout resets it to an empty model
        /// again.
        /// </summary>
        private readonly BehaviorSubject<InvitedUsersModel> _invitedUsersObservable = new BehaviorSubject<InvitedUsersModel>(InvitedUsersModel.Empty());

        /// <summary>
        /// A plain Subject that replays nothing: subscribers only get messages that arrive after
        /// they subscribe. HandlePushNotification feeds it after handling each message.
        /// </summary>
        private readonly Subject<MIDAVO.Digital.Mobile.Core.Service.PushNotification.Message> _pushMessageSubject = new Subject<MIDAVO.Digital.Mobile.Core.Service.PushNotification.Message>();

        private readonly IAnalyticsService _analyticsService;
        private readonly IAppSettings _appSettings;
        private readonly IDataSyncService _dataSyncService;
        private readonly ICarService _carService;
        private readonly IDatabase _database;
        private readonly IDevice _device;
        private readonly IDynamicConfigService _dynamicConfigService;

        private readonly IInvitedUserService _invitedUserService;
        private readonly IKeyBoxService _keyBoxService;
        private readonly ILocationService _locationService;
        private readonly ILogger _logger;
        private readonly IOAuthService _oAuthService;
        private readonly IPushNotificationService _pushNotificationService;
        private readonly IUserService _userService;
        private readonly IUserSettings _userSettings;
        /// <summary>
        /// Re-entrancy flag for LoadCarsAsync. A call made while another load is still awaiting
        /// returns at once and loads nothing.
        /// </summary>
        private bool _loadCarsInProgress;
        /// <summary>
        /// Set by LoginAsync and disposed and set to null by LogoutAsync.
        /// </summary>
        private IDisposable _messageSubscription;

        /// <summary>
        /// Only stores the dependencies. Nothing is loaded or subscribed here; that starts with
        /// LoginAsync.
        /// </summary>
        public SessionService(IOAuthService oAuthService, IUserService userService, IKeyBoxService keyBoxService, ICarService carService, IInvitedUserService invitedUserService,
            IDatabase database, IDynamicConfigService dynamicConfigService, IDataSyncService dataSyncService, ILocationService locationService, IPushNotificationService pushNotificationService,
            IUserSettings userSettings, IAppSettings appSettings, IAnalyticsService analyticsService, IDevice device, ILogger logger)
        {
            _oAuthService = oAuthService;
            _userService = userService;
            _keyBoxService = keyBoxService;
            _carService = carService;
            _invitedUserService = invitedUserService;
            _database = database;
            _dynamicConfigService = dynamicConfigService;
            _dataSyncService = dataSyncService;
            _locationService = locationService;
            _pushNotificationService = pushNotificationService;
            _userSettings = userSettings;
            _appSettings = appSettings;
            _analyticsService = analyticsService;
            _device = device;
            _logger = logger;
        }

        /// <summary>
        /// Session is assigned only by LoginAsync and cleared by LogoutAsync, so this turns true
        /// after a successful login and false after logout.
        /// </summary>
        public bool UserIsLoggedIn => Session?.User != null;

        public bool UserIsOwner
        {
            get
            {
                var owner = false;

                var user = Session?.User;
                var carOwner = Session?.CurrentCar?.CarOwner;
                if (user != null && carOwner != null)
                {
                    owner = string.Equals(user.EmailAddress, carOwner.Emailaddress);
                }

                return owner;
            }
        }

        /// <summary>
        /// Reads the database on every access rather than caching the value. Returns null when no
        /// database was injected.
        /// </summary>
        public DynamicConfigModel DynamicConfiguration
        {
            get
            {
                DynamicConfigModel dynamicConfiguration = null;
                if (_database != null)
                {
                    dynamicConfiguration = _database.GetDynamicConfiguration();
                }

                return dynamicConfiguration;
            }
        }

        /// <summary>
        /// Same as a non-silent login, except that the register flag is passed on through the
        /// private LoginAsync.
        /// </summary>
        public async Task<ServiceResult<bool>> RegisterAsync()
        {
            return await LoginAsync(silent: false, register: true);
        }

        /// <summary>
        /// With silent set, no interactive authentication takes place: only a user already stored
        /// in the database can be restored, otherwise the result is false.
        /// </summary>
        public async Task<ServiceResult<bool>> LoginAsync(bool silent = false)
        {
            return await LoginAsync(silent, false);
        }

        /// <summary>
        /// Always returns a true result, even when there is no session. Exceptions from the awaited
        /// calls are not caught here and reach the caller.
        /// </summary>
        public async Task<ServiceResult<bool>> LogoutAsync()
        {
            var result = new ServiceResult<bool>(true);
            if (Session != null)
            {
                await SyncRoot.WaitAsync();
                try
                {
                    // Session is checked again inside the semaphore. A second caller that waited
                    // while the first one logged out finds Session null and skips the teardown.
                    if (Session != null)
                    {
                        // Local copy used below to read the user id.
                        var session = Session;

                        _analyticsService?.TrackEventAction("Auth", "Logout");

                        // Disposing first stops HandlePushNotification from receiving messages
                        // while the rest of the teardown runs.
                        if (_messageSubscription != null)
                        {
                            _messageSubscription.Dispose();
                            _messageSubscription = null;
                        }

                        if (_pushNotificationService != null)
                        {
                            await _pushNotificationService.UnRegisterAsync();
                        }


                        if (_keyBoxService != null)
                        {
                            
                            // The handler is detached before the key box logout, so availability
                            // events raised during or after that logout no longer reach this
                            // service.
                            _keyBoxService.OnBoxAvailabilityChanged -= KeyBoxServiceOnOnBoxAvailabilityChanged;

                            var keyBoxLogoutResult = await _keyBoxService.LogoutAsync();
                            if (!keyBoxLogoutResult.Model)
                            {
                                // in case of error try to continue command set
                            }
                        }

                        if (_userService != null)
                        {
                            // Key info is deleted on the backend only when both a valid user id
                            // and a non-empty installation id are present; otherwise this step is
                            // skipped.
                            var userId = session?.User?.Id ?? UserModel.InvalidUserId;
                            var installationId = _device?.InstallationId;

                            if (UserModel.InvalidUserId != userId &&
                                !string.IsNullOrEmpty(installationId))
                            {
                                await _userService.DeleteKeyInfo(userId, installationId);
                            }
                        }

                        // The token cache, the database and the logger are cleared only after the
                        // remote clean-up calls above have finished.
                        if (_oAuthService != null)
                        {
                            await _oAuthService.ClearTokenCacheAsync();
                        }

                        _database?.Clear();
                        _logger?.Clear();

                        // Session is cleared before the subjects are reset, so subscribers
                        // reacting to the reset already see UserIsLoggedIn as false.
                        Session = null;

                        _carInfoSubject?.OnNext(null);
                        _carsSubject.OnNext(new List<CarModel>());
                        _invitedUsersObservable.OnNext(InvitedUsersModel.Empty());
                    }
                }
                finally
                {
                    // Released in finally, so an exception in any step cannot leave the semaphore
                    // held and block later logouts.
                    SyncRoot.Release();
                }
            }

            return result;
        }

        /// <summary>
        /// Assigned only by LoginAsync and LogoutAsync; other members change the existing Session
        /// through its Update methods.
        /// </summary>
        public Session Session { get; private set;}

        /// <summary>
        /// Requires a session with a user and a carId above InvalidCarId. It refreshes the cars
        /// through UpdateCarAsync, fetches the car's last event into the session, and publishes a
        /// CarInfo only if that car is the one currently selected. For example, with car 7
        /// selected, a refresh for car 9 updates car 9's event but emits nothing.
        /// </summary>
        public async Task RefreshCarAndEvent(int carId)
        {
            var session = Session;
            var user = Session?.User;
            if (session != null &&
                user != null &&
                CarModel.InvalidCarId < carId)
            {
                await UpdateCarAsync(carId);

                if (_carService != null)
                {
                    var carEventResult = await _carService.GetLastEvent(carId);
                    var carEvent = carEventResult?.Model;
                    if (carEvent != null)
                    {
                        session.UpdateCarEvent(carEvent);
                    }

                    var currentCar = session.CurrentCar;
                    if (currentCar.Id == carId)
                    {
                        // The last event may be null, in which case the status is evaluated
                        // without an event.
                        var carInfo = new CarInfo
                        {
                            CarModel = Session.CurrentCar,
                            CarEvent = carEvent,
                            CarStatus = EvaluateCarStatus(currentCar, carEvent),
                        };
                        _carInfoSubject.OnNext(carInfo);
                    }
                }

            }
        }

        /// <summary>
        /// Stores the invitation in app settings, then publishes it; later subscribers still get it
        /// because the subject keeps the last value.
        /// </summary>
        public void SaveInvitation(InvitationModel invitationModel)
        {
            _appSettings.Invitation = invitationModel;
            _invitationSubject.OnNext(invitationModel);
        }

        public IObservable<InvitationModel> InvitationObservable => _invitationSubject;

        /// <summary>
        /// Records a box command result as a car event for the current car. The event is written
        /// locally, applied to the stored car and the session, queued for sync, and published as
        /// CarInfo. Nothing is stored or published when there is no user or boxResult, or when the
        /// factory returns null.
        /// </summary>
        public async Task SendEventAsync(BoxResult boxResult, Location location, bool? userConfirmationKeyInBox, bool? keyPresentBeforeTrigger, long durationInMs, string connectionType)
        {
            var session = Session;
            if (boxResult != null && 
                session?.User != null)
            {
                // The event is tied to the car that is selected when the call starts.
                var carId = session.CurrentCarId;

                if (location == null)
                {
                    // A location is fetched only when the caller gave none.
                    location = await _locationService.CurrentLocationAsync();
                }
                var carEvent = CarEventFactory.Create(session.User.Id, carId, boxResult, location, userConfirmationKeyInBox, keyPresentBeforeTrigger, _analyticsService, durationInMs, connectionType);

                if (carEvent != null)
                {
                    // The same event is written to both the car event store and the local car
                    // event store.
                    _database.CreateOrUpdateCarEvent(carEvent);
                    _database.CreateOrUpdateLocalCarEvent(carEvent);

                    // The car is looked up in the database by the event's CarId, not taken from
                    // the session. If no stored car matches, the published CarInfo has a null
                    // CarModel and EvaluateCarStatus yields Unknown.
                    var cars = _database.GetCars();
                    var car = cars.FirstOrDefault(x => (x.Id == carEvent.CarId));
                    if (car != null)
                    {
                        // update car position if there is a hit by car id
                        car.CurrentLatitude = carEvent.Latitude;
                        car.CurrentLongitude = carEvent.Longitude;
                        // The location text is emptied together with the new coordinates.
                        car.CurrentLocation = string.Empty;
                        car.Modified = System.DateTime.Now;
                        _database.CreateOrUpdateCar(car);
                    }


                    // The session's current car gets the same coordinates. Then the session's
                    // event and derived car statuses are updated.
                    session.CurrentCar.CurrentLatitude = carEvent.Latitude;
                    session.CurrentCar.CurrentLongitude = carEvent.Longitude;
                    session.UpdateCarEvent(carEvent);
                    session.UpdateCarStatus();

                    // Handed to the data sync service only after all local writes are done.
                    _dataSyncService.Enqueue(carEvent);

                    var carInfo = new CarInfo
                    {
                        CarModel = car,
                        CarEvent = carEvent,
                        CarStatus = EvaluateCarStatus(car, carEvent),
                    };

                    // The status published here is evaluated from the database car, not from the
                    // session copy.
                    _carInfoSubject.OnNext(carInfo);

                }
            }
        }

        /// <summary>
        /// Returns true only when the backend returned a car list, and an empty list counts. It
        /// updates the session but does not publish to CarsObservable, change the selection or emit
        /// CarInfo, unlike LoadCarsAsync. On failure, Message holds the backend message or the
        /// exception text; the outer catch swallows anything else and returns false.
        /// </summary>
        public async Task<ServiceResult<bool>> UpdateCarsAsync(bool withEvents = false)
        {
            var result = new ServiceResult<bool>(false);
            try
            {
                var session = Session;
                var user = session?.User;
                if (user != null)
                {
                    try
                    {
                        var sResGetCars = await _carService.GetCars(user.AzureId, user.Id);
                        var cars = sResGetCars.Model;
                        if (cars != null)
                        {
                            session.UpdateCars(cars);
                            if (withEvents)
                            {
                                // With withEvents set, the last events are fetched one car at a
                                // time, in order.
                                foreach (var car in cars)
                                {
                                    var carEventResult = await _carService.GetLastEvent(car.Id);
                                    var carEvent = carEventResult.Model;
                                    if (carEvent != null)
                                    {
                                        Session.UpdateCarEvent(carEvent);
                                    }
                                }
                            }
                            result = new ServiceResult<bool>(true);
                        }
                        else
                        {
                            result.Message = sResGetCars.Message;
                        }
                    }
                    catch (Exception exception)
                    {
                        result.Message = exception.Message;
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        public IObservable<CarInfo> CarInfoObservable => _carInfoSubject;
        public CarInfo CarInfo => _carInfoSubject.Value;

        public IObservable<List<CarModel>> CarsObservable => _carsSubject;

        /// <summary>
        /// Skips the call when a load is already running or there is no car service. It fetches the
        /// cars, optionally their last events, updates the session, selects a car and publishes the
        /// list. Exceptions are tracked in analytics and are not rethrown.
        /// </summary>
        public async Task LoadCarsAsync(bool withEvents = true)
        {
            if (!_loadCarsInProgress && _carService != null)
            {
                _loadCarsInProgress = true;
                try
                {
                    if (Session?.User != null)
                    {
                        // The old car list is captured before the fetch so that newly added cars
                        // can be detected.
                        var oldCars = Session?.Cars?.ToList() ?? new List<CarModel>();
                        var carsResult = await _carService.GetCars(Session.User.AzureId, Session.User.Id);
                        
                        if (carsResult.Model != null)
                        {
                            var cars = carsResult.Model;

                            // Ids in the new list that were not in the old one, in backend order.
                            // For example, old [1,2] and new [2,3,4] give [3,4], so newCarId
                            // becomes 3.
                            var newCarIds = cars.Select(x => x.Id).Except(oldCars.Select(x => x.Id)).ToList();

                            int? newCarId = null;
                            if (newCarIds.Any())
                            {
                                newCarId = newCarIds.First();
                            }

                            if (withEvents)
                            {
                                foreach (var car in cars)
                                {
                                    var lastEventResult = await _carService.GetLastEvent(car.Id);
                                    var lastEvent = lastEventResult.Model;
                                    if (lastEvent != null)
                                    {
                                        Session.UpdateCarEvent(lastEvent);
                                    }
                                }
                            }

                            Session.UpdateCars(cars);

                            // A newly added car that is not already current becomes the selection.
                            // Otherwise the current id is selected again, which republishes its
                            // CarInfo with a recomputed status.
                            if (newCarId != null &&
                                newCarId != Session.CurrentCarId)
                            {
                                SelectCar(newCarId.Value);
                            }
                            else
                            {
                                SelectCar(Session.CurrentCarId, Session);
                            }

                            // The list is published after the session and the selection are
                            // updated.
                            _carsSubject.OnNext(cars);
                        }
                    }
                }
                catch (Exception exception)
                {
                    _analyticsService?.TrackError(exception);
                }
                finally
                {
                    // Reset in finally so that an exception does not block every later load.
                    _loadCarsInProgress = false;
                }
            }
        }

        public IObservable<InvitedUsersModel> InvitedUsersObservable => _invitedUsersObservable;

        /// <summary>
        /// Loads invited users for the current car and publishes them tagged with that car id; a
        /// null model publishes nothing. Exceptions from the service reach the caller, and the push
        /// handler catches them.
        /// </summary>
        public async Task LoadInvitedUsersAsync()
        {
            if (Session != null)
            {
                var carId = Session.CurrentCarId;
                var serviceResult = await _invitedUserService.GetInvitedUsers(carId);
                var invitedUsers = serviceResult.Model;
                if (invitedUsers != null)
                {
                    _invitedUsersObservable.OnNext(new InvitedUsersModel(carId, invitedUsers));
                }
            }
        }

        /// <summary>
        /// Uses the current Session. Returns the id the session actually selected, or InvalidCarId
        /// when there is no session.
        /// </summary>
        public int SelectCar(int carId)
        {
            return SelectCar(carId, Session);
        }

        public IObservable<MIDAVO.Digital.Mobile.Core.Service.PushNotification.Message> MessageObservable => _pushMessageSubject;

        /// <summary>
        /// Runs the box availability handler synchronously, so the selected car's status can be
        /// recomputed on demand without a key box event.
        /// </summary>
        public void CheckBoxAvailability()
        {
            KeyBoxServiceOnOnBoxAvailabilityChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Fetches one car. If the backend returns it, the session cars are replaced by the
        /// database list, or by just that model when carId is DummyCarId. If nothing comes back, a
        /// full LoadCarsAsync without events runs instead. Exceptions are tracked, not thrown.
        /// </summary>
        public async Task UpdateCarAsync(int carId)
        {
            try
            {
                var user = Session?.User;
                if (user != null &&
                    _carService != null &&
                    _database != null)
                {
                    var serviceResult = await _carService.GetCar(user.AzureId, user.Id, carId);
                    var model = serviceResult?.Model;
                    if (model != null)
                    {
                        var cars = carId == CarModel.DummyCarId ? new List<CarModel> {model} : _database.GetCars();
                        Session.UpdateCars(cars);
                    }
                    else
                    {
                        await LoadCarsAsync(false);
                    }
                }
            }
            catch (Exception exception)
            {
                _analyticsService?.TrackError(exception);
            }
        }

        /// <summary>
        /// Returns true at once when a session already exists. Otherwise it takes the user from the
        /// database and authenticates only if none is stored and silent is false. Returns false
        /// when neither source yields a user.
        /// </summary>
        private async Task<ServiceResult<bool>> LoginAsync(bool silent, bool register)
        {
            var result = new ServiceResult<bool>(false);

            if (Session == null)
            {
                var authenticated = false;

                var user = _database.GetUser();

                // Silent login with no stored user ends here with a false result and no prompt.
                if (user == null &&
                    !silent)
                {
                    var sRes = await Authenticate(register);
                    user = sRes.Model;
                    if (user != null)
                    {
                        authenticated = true;
                    }
                }

                if (user != null)
                {
                    // parallel calls to improve UI responsiveness

                    var createSessionTask = CreateSessionAsync(user);
                    // Push registration and the dynamic config fetch run in the background;
                    // LoginAsync does not wait for them.
                    _ = Task.Run(async () =>
                    {
                        await _pushNotificationService.RegisterAsync(user.AzureId);
                    });
                    _ = Task.Run(async () =>
                    {
                        return await _dynamicConfigService.GetConfigAsync();
                    });

                    if (authenticated)
                    {
                        // Key box login is awaited only after a fresh authentication; a user
                        // restored from the database skips it.
                        var keyBoxLoginTask = _keyBoxService.LoginAsync();
                        await Task.WhenAll(createSessionTask, keyBoxLoginTask);
                    }
                    else
                    {
                        await Task.WhenAll(createSessionTask);
                    }

                    // Reading Result does not block, since the task has completed inside WhenAll.
                    // If it had failed, the await above would already have thrown.
                    Session = createSessionTask.Result;
                   
                    // add key box service event handler to update the status of the cars
                    _keyBoxService.OnBoxAvailabilityChanged += KeyBoxServiceOnOnBoxAvailabilityChanged;

                    // Throttle waits until no new value has arrived for 10 seconds and then passes
                    // on only the last one. For example, changes at 0 s, 3 s and 5 s produce a
                    // single update at about 15 s carrying the 5 s value. The callback runs on a
                    // scheduler thread.
                    _keyBoxService.LocalKeysObservable.Throttle(TimeSpan.FromSeconds(10)).Subscribe(localKeyInfos =>
                    {
                        if ((null != Session?.User))
                        {
                            // A null sequence is treated as an empty list, which clears the
                            // session's local keys. The backend update is sent only when at least
                            // one key is present.
                            var localKeys = (localKeyInfos != null) ? localKeyInfos.ToList() : null;
                            if (localKeys == null)
                            {
                                localKeys = new List<LocalKeyInfo>();
                            }
                            Session.UpdateLocalKeys(localKeys);
                            if (localKeys.Any())
                            {
                                // update keyInfo in background
                                _ = _userService.UpdateKeyInfo(Session.User.Id, _device.InstallationId, localKeys);
                            }
                        }
                    });

                    // Kept so that LogoutAsync can dispose it.
                    _messageSubscription = _pushNotificationService.MessageObservable.Subscribe(HandlePushNotification);

                    result = new ServiceResult<bool>(true);
                }

            }
            else
            {
                // An existing session counts as a successful login without authenticating again.
                result = new ServiceResult<bool>(true);
            }

            return result;
        }

        /// <summary>
        /// async void because it is the Rx OnNext delegate. Subscribe does not wait for it, so a
        /// later message can start being handled before an earlier one finishes. Errors in handling
        /// are tracked together with the serialized message, and the message is forwarded to
        /// MessageObservable either way.
        /// </summary>
        private async void HandlePushNotification(MIDAVO.Digital.Mobile.Core.Service.PushNotification.Message message)
        {
            if (message != null)
            {
                try
                {
                    // Open and close messages refresh one car, but only when the message's UserId
                    // differs from the logged-in user's id. Assignment, profile, partner and car
                    // update messages reload all cars with events. Booking and trigger-lock types
                    // are only forwarded.
                    switch (message.MessageType)
                    {
                        case MessageType.CarOpenedDisplay:
                            if (message is MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages.Msg01CarOpenedDisplay m1)
                            {
                                var user = Session?.User;
                                if (user != null)
                                {
                                    if (user.Id != m1.UserId)
                                    {
                                        await RefreshCarAndEvent(m1.CarId);
                                    }
                                }
                            }
                            break;
                        case MessageType.CarClosedDisplay:
                            if (message is MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages.Msg02CarClosedDisplay m2)
                            {
                                var user = Session?.User;
                                if (user != null)
                                {
                                    if (user.Id != m2.UserId)
                                    {
                                        await RefreshCarAndEvent(m2.CarId);
                                    }
                                }
                            }
                            break;
                        case MessageType.CarAssigned:
                            await LoadCarsAsync();
                            break;
                        case MessageType.CarUnassigned:
                            await LoadCarsAsync();
                            break;
                        case MessageType.CarOpened:
                            if (message is MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages.Msg05CarOpend m5)
                            {
                                var user = Session?.User;
                                if (user != null)
                                {
                                    if (user.Id != m5.UserId)
                                    {
                                        await RefreshCarAndEvent(m5.CarId);
                                    }
                                }
                            }
                            break;
                        case MessageType.CarClosed:
                            if (message is MIDAVO.Digital.Mobile.Core.Service.PushNotification.Messages.Msg06CarClosed m6)
                            {
                                var user = Session?.User;
                                if (user != null)
                                {
                                    if (user.Id != m6.UserId)
                                    {
                                        await RefreshCarAndEvent(m6.CarId);
                                    }
                                }
                            }
                            break;
                        case MessageType.CarProfileUpdate:
                            await LoadCarsAsync();
                            break;
                        case MessageType.UserProfileUpdate:
                            await LoadCarsAsync();
                            break;
                        case MessageType.BookingCanceledDisplay:
                            break;
                        case MessageType.BookingUpdatedDisplay:
                            break;
                        case MessageType.CarOpenedByPartnerDisplay:
                            await LoadCarsAsync();
                            break;
                        case MessageType.CarClosedByPartnerDisplay:
                            await LoadCarsAsync();
                            break;
                        case MessageType.BookingPermissionRequestDisplay:
                            break;
                        case MessageType.CarUpdate:
                            await LoadCarsAsync();
                            break;
                        case MessageType.InvitedUsersChanged:
                            await LoadInvitedUsersAsync();
                            break;
                        case MessageType.TriggerLock:
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // we don't want to kill the push notification subject 
                    // by an horrible simple exception...
                    var json = JsonConvert.SerializeObject(message, Formatting.None);
                    var props = new Dictionary<string, string> { { "message", json } };
                    _analyticsService.TrackError(exc, props);
                }

                try
                {
                    // Forwarded after the handling above, so subscribers receive it once the
                    // session has been updated, provided the handling succeeded.
                    _pushMessageSubject.OnNext(message);
                }
                catch (Exception)
                {
                    // the same here, silently swallow all
                }
            }
        }

        /// <summary>
        /// A null car gives Unknown, and a car with a car API always gives Connected. A car without
        /// a box id stays Unknown. With the box in reach the status is Available, or Connected if
        /// the last event is CommandSent. Out of reach it is NotAvailable, or Locked if the last
        /// event is Closed. For example, box out of reach with last event Closed gives Locked.
        /// </summary>
        private CarStatus EvaluateCarStatus(CarModel car, CarEventModel carEvent)
        {
            var carStatus = CarStatus.Unknown;
            if (car != null)
            {
                if (car.HasCarApi)
                {
                    carStatus = CarStatus.Connected;
                }
                else
                {
                    var boxId = car.BoxId();
                    if (!string.IsNullOrEmpty(boxId))
                    {
                        if (_keyBoxService.IsBoxInReach(boxId))
                        {
                            carStatus = CarStatus.Available;
                            if (carEvent != null)
                            {
                                if (EventType.CommandSent == carEvent.Type)
                                {
                                    carStatus = CarStatus.Connected;
                                }
                                else if (EventType.Closed == carEvent.Type ||
                                    EventType.Unknown == carEvent.Type)
                                {
                                    carStatus = CarStatus.Available;
                                }
                            }
                        }
                        else
                        {
                            carStatus = CarStatus.NotAvailable;
                            if (carEvent != null)
                            {
                                if (EventType.Closed == carEvent.Type)
                                {
                                    // the car is probably not available because it is locked anf
                                    // the boxid do not allow another connection
                                    carStatus = CarStatus.Locked;
                                }
                            }
                        }
                    }
                }
            }

            return carStatus;
        }

        /// <summary>
        /// Uses the id that session.UpdateCurrentCarId returns, which may differ from the requested
        /// one. If a current car results, that id is saved as last used, its event is taken from
        /// the session or else the database, and CarInfo is published. With no current car, null is
        /// published.
        /// </summary>
        private int SelectCar(int carId, Session session)
        {
            var updatedCardId = CarModel.InvalidCarId;
            if (session != null)
            {
                updatedCardId = session.UpdateCurrentCarId(carId);
                if (session.CurrentCar != null)
                {
                    _userSettings.LastUsedCardId = updatedCardId;
                    var carEvent = session.GetCarEvent(updatedCardId);
                    if (carEvent == null)
                    {
                        carEvent = _database.GetCarEvent(updatedCardId);
                        // The database result is stored in the session even when it is null.
                        session.UpdateCarEvent(carEvent);
                    }


                    var carInfo = new CarInfo
                    {
                        CarModel = session.CurrentCar,
                        CarEvent = carEvent,
                        CarStatus = EvaluateCarStatus(session.CurrentCar, carEvent),
                    };
                    _carInfoSubject.OnNext(carInfo);

                    // Without an event, the backend is asked in the background and SelectCar
                    // returns without waiting.
                    if (carEvent == null)
                    {
                        // in case there is no "fresh" carEvent, try to update the information from backend
                        _ = Task.Run(async () =>
                        {
                            var result = await _carService.GetLastEvent(updatedCardId);
                            var lastEvent = result.Model;
                            if (lastEvent != null)
                            {
                                session.UpdateCarEvent(lastEvent);
                                // A later CarInfo is published only if this car is still selected.
                                // For example, if the user switched from car 3 to car 5 before the
                                // fetch for car 3 returned, car 3's event is stored but CarInfo
                                // for car 5 is left alone.
                                if (session.CurrentCarId == updatedCardId)
                                {
                                    var carInfoUpdate = new CarInfo
                                    {
                                        CarModel = session.CurrentCar,
                                        CarEvent = lastEvent,
                                        CarStatus = EvaluateCarStatus(session.CurrentCar, lastEvent),
                                    };
                                    _carInfoSubject.OnNext(carInfoUpdate);
                                }
                            }
                        });
                    }
                }
                else
                {
                    _carInfoSubject.OnNext(null);
                }
            }

            return updatedCardId;
        }

        /// <summary>
        /// Tracks the login action, acquires a token, then looks up the user by the token's object
        /// id and creates one from the name and email claims if none exists. On any failure the
        /// result has a null model and a message.
        /// </summary>
        private async Task<ServiceResult<UserModel>> Authenticate(bool register)
        {
            string azureObjectId;
            _analyticsService.TrackEventAction("Auth", "Login");

            var loginResult = new ServiceResult<UserModel>(null);

            var oauthResult = await _oAuthService.AcquireToken();

            var tokenClaimValues = oauthResult.Model;

            if (tokenClaimValues?.ObjectId != null)
            {
                azureObjectId = tokenClaimValues.ObjectId;
                var userServiceResult = await _userService.GetUser(azureObjectId);
                if (userServiceResult.Model == null)
                {
                    string email;
                    if (tokenClaimValues.Email != null)
                    {
                        email = tokenClaimValues.Email; 
                    }
                    else
                    {
                        // Fixed address used when the token carries no email claim.
                        email = "unknown@vendor.example";
                    }
                    
                    userServiceResult = await _userService.CreateUser(azureObjectId, tokenClaimValues.GivenName, tokenClaimValues.FamilyName, email);
                }

                if (userServiceResult.Model != null)
                {
                    loginResult = new ServiceResult<UserModel>(userServiceResult.Model);
                }
                else
                {
                    loginResult.Message = userServiceResult.Message;
                }
            }
            else
            {
                loginResult.Message = "Failed to get user object id from Azure B2C directory.";
            }

            return loginResult;
        }

        /// <summary>
        /// Builds a session for the user, preferring cars stored in the database and asking the
        /// backend only when none are stored. The last used car's event is loaded before the cars
        /// are set, then a car is selected. With no cars nothing is selected, but the session is
        /// still returned; null comes back only for a null user.
        /// </summary>
        private async Task<Session> CreateSessionAsync(UserModel user)
        {
            Session session = null;
            if (user != null)
            {
                session = new Session(user, _keyBoxService);

                var storedCars = _database.GetCars();
                List<CarModel> cars;

                if (storedCars != null && storedCars.Any())
                {
                    cars = storedCars;
                }
                else
                {
                    var carsResult = await _carService.GetCars(session.User.AzureId, session.User.Id);
                    cars = carsResult.Model;
                }

                if (cars != null &&
                    cars.Any())
                {
                    var lastUsedCarId = _userSettings.LastUsedCardId;
                    // Looks first in the database, then the backend, for the last used car's
                    // event.
                    var carEvent = _database.GetCarEvent(lastUsedCarId);
                    if (null == carEvent)
                    {
                        var carEventResult = await _carService.GetLastEvent(lastUsedCarId);
                        carEvent = carEventResult.Model;
                    }
                    session.UpdateCarEvent(carEvent);

                    session.UpdateCars(cars);
                    // The list is published before SelectCar, so CarsObservable subscribers see it
                    // before the matching CarInfo.
                    _carsSubject.OnNext(cars);

                    var carId = SelectCar(_userSettings.LastUsedCardId, session);

                    // When SelectCar chose a different car, the last event of the selected car is fetched.
                    if (lastUsedCarId != carId)
                    {
                        carEvent = _database.GetCarEvent(carId);
                        if (null == carEvent)
                        {
                            var carEventResult = await _carService.GetLastEvent(carId);
                            carEvent = carEventResult.Model;
                        }
                        session.UpdateCarEvent(carEvent);
                    }

                    // Statuses are recomputed after all events are in place.
                    session.UpdateCarStatus();
                }
            }

            return session;
        }

        /// <summary>
        /// Recomputes the session's car statuses, then the selected car's status from the last
        /// published CarInfo. A new CarInfo object is emitted only when that status changed, so
        /// repeated events without a change emit nothing. For example, Available becomes Locked
        /// when the box leaves reach and the last event is Closed.
        /// </summary>
        private void KeyBoxServiceOnOnBoxAvailabilityChanged(object sender, EventArgs eventArgs)
        {
            Session?.UpdateCarStatus();
            var carInfo = _carInfoSubject.Value;
            if (carInfo != null)
            {
                var nextCarInfo = new CarInfo
                {
                    CarModel = carInfo.CarModel,
                    CarEvent = carInfo.CarEvent,
                    CarStatus = carInfo.CarStatus
                };

                var carStatus = EvaluateCarStatus(carInfo.CarModel, carInfo.CarEvent);
                if (carStatus != carInfo.CarStatus)
                {
                    nextCarInfo.CarStatus = carStatus;
                    _carInfoSubject.OnNext(nextCarInfo);
                }
            }
        }
    }
}
