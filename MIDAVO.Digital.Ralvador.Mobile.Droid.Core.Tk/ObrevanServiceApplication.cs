/*
 * Wraps a callback-based lock SDK behind IKeyBoxService so the app can log in, scan for boxes,
 * open them, read their key grants and update their firmware. Initialize must succeed first,
 * because most members check IsInitialized and return early or report failure otherwise. SDK
 * callbacks are turned into awaitable tasks by setting local flags that a loop polls with
 * Task.Delay, or into Rx subjects that callers subscribe to. Shared state ties the calls together:
 * _isScanning gates IsBoxInReach, _triggerLockSubject allows one trigger at a time and mutes
 * availability events, and _pollingCallbacks gathers the completion actions for a notification
 * poll.
 */
using Android.App;
using Android.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Exceptions;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Ralvador.Mobile.Core.Devices.BoxVersion3;
using Exception = System.Exception;
using Status = Com.Ralvador.Tapkeywrapperlib.Status;
using LockState = MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.LockState;
using CommandResult = MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.CommandResult;
using KeyInformation = MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.KeyInformation;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk
{
    /// <summary>
    /// Android Application that wraps the Obrevan SDK. Most SDK calls are callback based and are
    /// turned into tasks by polling flags, or into Rx subjects.
    /// </summary>
    public class ObrevanServiceApplication : Application, IKeyBoxService
    {
        /// <summary>
        /// How long, after a firmware upload and the box's restart pause, the box is looked for
        /// before the install returns.
        /// </summary>
        private const int FirmwareBoxReappearSeconds = 30;

        /// <summary>
        /// Set by StartScanning and cleared by StopScanning; IsBoxInReach returns false whenever it
        /// is false, and the install wait relies on that.
        /// </summary>
        private bool _isScanning;
        /// <summary>
        /// Marks a notification poll in flight: a new poll starts only when this is null or already
        /// cancelled. The poll's finally callback cancels it, and so does its own 30-second
        /// timeout, whichever happens first.
        /// </summary>
        private CancellationTokenSource _pollingCancellationTokenSource;
        /// <summary>
        /// Assigned only in Initialize, so LoginAsync can use it without a null check once
        /// IsInitialized is true.
        /// </summary>
        private IObrevanAccessTokenProvider _obrevanAccessTokenProvider;

        /// <summary>
        /// Starts with null, so a subscriber that arrives before the first key query receives null;
        /// each later subscriber receives the most recent list pushed by UpdateLocalKeyInformation.
        /// </summary>
        private readonly System.Reactive.Subjects.BehaviorSubject<IEnumerable<LocalKeyInfo>> _localKeysObservable
            = new System.Reactive.Subjects.BehaviorSubject<IEnumerable<LocalKeyInfo>>(null);

        /// <summary>
        /// Completion actions from PollForNotifications callers. A caller that arrives while a poll
        /// is running is added here and notified when that same poll finishes.
        /// </summary>
        private readonly List<Action> _pollingCallbacks
            = new List<Action>();

        /// <summary>
        /// Non-null only while a trigger is running. A second TriggerBoxObservable call returns
        /// null while it is set, and the locks-changed listener raises no event.
        /// </summary>
        private System.Reactive.Subjects.Subject<ServiceResult<BoxResult>> _triggerLockSubject;
        /// <summary>
        /// Assigned outside this class. AnalyticsService, BluetoothScanner and Database are used
        /// with null checks, but Logger is dereferenced in Log and ConnectionService in the trigger
        /// error branches, so both must be set before those paths run.
        /// </summary>
        protected IAnalyticsService AnalyticsService;
        protected IBluetoothScanner BluetoothScanner;
        protected IConnectionService ConnectionService;
        protected IDatabase Database;
        protected ILogger Logger;
        protected ISessionService SessionService;

        /// <summary>
        /// Created in both constructors, so it is never null once an instance exists.
        /// </summary>
        private readonly ObrevanSdkWrapper _sdkWrapper;

        /// <summary>
        /// Used to ensure the Obrevan SDK is initialized only once.
        /// </summary>
        protected bool IsInitialized { get; private set; }

        public ObrevanServiceApplication()
        {
            _sdkWrapper = new ObrevanSdkWrapper();
        }

        /// <summary>
        /// Constructor used by the Android runtime when it builds a managed peer for an existing
        /// Java object; like the default constructor, it creates its own SDK wrapper.
        /// </summary>
        public ObrevanServiceApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            _sdkWrapper = new ObrevanSdkWrapper();
        }

        /// <summary>
        /// Raised from the SDK's locks-changed listener registered in Initialize, and only while no
        /// trigger is in progress.
        /// </summary>
        public event EventHandler OnBoxAvailabilityChanged;

        /// <summary>
        /// Returns false without calling the SDK when not initialized. Otherwise it refreshes the
        /// token, ends any earlier session, authenticates, waits for the SDK's finally callback,
        /// and starts a notification poll after a successful login.
        /// </summary>
        public async Task<ServiceResult<bool>> LoginAsync()
        {
            var success = false;

            if (!IsInitialized)
            {
                return new ServiceResult<bool>(false);
            }

            // A fresh token is requested for every login; a null or empty token skips
            // authentication entirely, and the method returns false.
            var accessToken = await _obrevanAccessTokenProvider.RefreshTokenAsync(null);

            if (!string.IsNullOrEmpty(accessToken))
            {
                var callComplete = false;

                // The earlier session is closed first. A failure here is only logged and tracked,
                // and the login goes ahead.
                try
                {
                    _sdkWrapper.Logout();
                }
                catch (Exception logoutException)
                {
                    Log($"Login error. Exception during logout.");

                    AnalyticsService.TrackError(new TkLogoutException("Logout from Obrevan SDK failed.", logoutException));
                }

                // The success callback sets success and the finally callback sets callComplete.
                // The wait below depends on the SDK calling the finally callback after either
                // outcome.
                _sdkWrapper.Authenticate(
                    new UserIdentity("wma.oauth", accessToken),
                    new CallbackAction<string>(arg =>
                    {
                        Log("Login successful.");

                        success = true;
                    }),
                    new CallbackAction<Status>(status =>
                    {
                        var msg =
                            $"Login error. Obrevan authentication failed with Obrevan-SDK status code {status.Code} and message '{status.Message}'";
                        Log(msg);

                        AnalyticsService?.TrackError(new TkLoginException("Login to Obrevan SDK failed.", new Exception(msg)));
                    }),
                    new CallbackActionFinally(() => { callComplete = true; }));

                // Checked every 100 ms with no upper bound, so the task finishes only after the
                // finally callback has run.
                while (!callComplete)
                {
                    await Task.Delay(TimeSpan.FromMilliseconds(100));
                }

                if (success)
                {
                    // Keys are synchronized right after login by a poll with no completion action.
                    PollForNotifications();
                }
            }

            return new ServiceResult<bool>(success);
        }

        /// <summary>
        /// Runs synchronously and returns a completed task. Scanning is stopped before the SDK
        /// session ends, and the result is true only when neither call throws.
        /// </summary>
        public Task<ServiceResult<bool>> LogoutAsync()
        {
            var result = new ServiceResult<bool>(false);

            try
            {
                StopScanning();

                _sdkWrapper.Logout();

                result = new ServiceResult<bool>(true);

                Log("Logout successful.");
            }
            catch (Exception e)
            {
                Log("Logout error. Exception during logout.");

                AnalyticsService?.TrackError(new TkLogoutException("Logout from Obrevan SDK failed.", e));
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// Lets at most one poll run at a time. Example: a call with action A starts a poll, and a
        /// second call with action B during that poll only queues B. When the poll finishes, A and
        /// B each run once and the list is emptied.
        /// </summary>
        public void PollForNotifications(Action onCompleted = null)
        {
            if (onCompleted != null)
            {
                _pollingCallbacks.Add(onCompleted);
            }

            // After 30 seconds the source cancels itself, so a later call starts a new SDK poll
            // even if the earlier one has not called back yet.
            if (_pollingCancellationTokenSource is null ||
                _pollingCancellationTokenSource.IsCancellationRequested)
            {
                _pollingCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(30));

                _sdkWrapper.PollForNotificationsEx(
                    new CallbackAction<Java.Lang.Object>(x => { Log("Polling successful. Synchronization of digital keys successful."); }),
                    new CallbackAction<Java.Lang.Object>(x => { Log("Polling error. Synchronization of digital keys failed."); }),
                    new CallbackActionFinally(() =>
                    {
                        try
                        {
                            // Cancelling marks the poll as finished, so the next
                            // PollForNotifications call starts a new one.
                            _pollingCancellationTokenSource.Cancel();

                            foreach (var onCompletedCallback in _pollingCallbacks)
                            {
                                // Each action's exception is swallowed so that one failing action
                                // does not stop the others from running.
                                try
                                {
                                    onCompletedCallback();
                                }
                                catch
                                {
                                    // ignore
                                }
                            }
                        }
                        finally
                        {
                            // Cleared in finally so no action runs twice, even if Cancel or the
                            // loop throws.
                            _pollingCallbacks.Clear();
                        }
                    }));
            }
        }

        /// <summary>
        /// Does nothing if not initialized or already scanning. It starts both the SDK scan and the
        /// Bluetooth scanner, then pushes a fresh key list to LocalKeysObservable.
        /// </summary>
        public void StartScanning()
        {
            if (IsInitialized && !_isScanning)
            {
                _isScanning = true;

                _sdkWrapper.StartScan();
                BluetoothScanner?.Start();

                UpdateLocalKeyInformation();
            }
        }

        /// <summary>
        /// Same guard as StartScanning in reverse: clears the flag first, then stops the Bluetooth
        /// scanner before the SDK scan.
        /// </summary>
        public void StopScanning()
        {
            if (IsInitialized && _isScanning)
            {
                _isScanning = false;

                BluetoothScanner?.Stop();
                _sdkWrapper.StopScan();
            }
        }

        /// <summary>
        /// Creates a new subject for each call. A non-null lock state emits its FwVersion as text,
        /// a failure is tracked and sent as OnError, and the completion callback completes the
        /// stream. A plain Subject does not replay, so a subscriber sees only values pushed after
        /// it subscribes.
        /// </summary>
        public IObservable<ServiceResult<string>> FirmwareObservable(string boxId)
        {
            var subject = new System.Reactive.Subjects.Subject<ServiceResult<string>>();

            Internal.Legacy.ObrevanServiceProvider.GetLockState(_sdkWrapper, boxId, info =>
                {
                    if (info != null)
                        subject.OnNext(new ServiceResult<string>($"{info.FwVersion}"));
                },
                exception =>
                {
                    AnalyticsService?.TrackError(new TkLockStateException("GetLockState failed.", exception));

                    subject.OnError(exception);
                }, () => subject.OnCompleted());

            return subject;
        }

        /// <summary>
        /// Returns null when a trigger is already running or boxId is empty. Otherwise the finish
        /// callback turns the SDK's CommandResult into a single BoxResult, exceptions become
        /// OnError, and the finally callback completes the stream and frees the slot for the next
        /// trigger.
        /// </summary>
        public IObservable<ServiceResult<BoxResult>> TriggerBoxObservable(string boxId, string customCommandData)
        {
            if (_triggerLockSubject != null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(boxId))
            {
                return null;
            }

            // Stored before TriggerLock is called, so the locks-changed listener is already muted
            // if the SDK reports lock changes during the trigger.
            _triggerLockSubject = new System.Reactive.Subjects.Subject<ServiceResult<BoxResult>>();

            try
            {
                TriggerLock(
                    boxId,
                    customCommandData,
                    result =>
                    {
                        // The status defaults to Error; only a Success code whose response data
                        // parses as feedback replaces it.
                        var serviceResult = new ServiceResult<BoxResult>(
                            new BoxResult(boxId, KeyBoxStatus.Error, null));

                        if (result != null)
                        {
                            // A Success code with null or empty response data keeps the Error
                            // status.
                            if (StatusCode.Success == result.CommandResultCode)
                            {
                                var feedbackData = result.ResponseData;
                                if (feedbackData != null && feedbackData.Length > 0)
                                {
                                    Internal.Legacy.BoxFeedback feedback;
                                    // Ten-byte responses are tried with the legacy parser first.
                                    // If the length is 10 but Create fails, the v3 parser below is
                                    // tried instead. An open-drawer error takes precedence over
                                    // lock state, and a lock state that is neither Open nor Closed
                                    // keeps Error.
                                    if (feedbackData.Length == 10 && Internal.Legacy.BoxFeedback.Create(feedbackData, out feedback))
                                    {
                                        // the older box with 10 bytes (maybe Obrevan box)

                                        if (feedback.ErrorDrawerOpen)
                                        {
                                            serviceResult =
                                                new ServiceResult<BoxResult>(
                                                    new BoxResult(boxId, KeyBoxStatus.DrawerOpen,
                                                        feedbackData));
                                        }
                                        else if (LockState.Open == feedback.LockState)
                                        {
                                            serviceResult =
                                                new ServiceResult<BoxResult>(
                                                    new BoxResult(boxId, KeyBoxStatus.Unlocked,
                                                        feedbackData));
                                        }
                                        else if (LockState.Closed == feedback.LockState)
                                        {
                                            serviceResult =
                                                new ServiceResult<BoxResult>(
                                                    new BoxResult(boxId, KeyBoxStatus.Locked,
                                                        feedbackData));
                                        }
                                    }
                                    else
                                    {
                                        // the new Box v3
                                        MIDAVO.Digital.Ralvador.Mobile.Core.Devices.BoxVersion3.BoxFeedback feedbackV3;
                                        // Once parsing succeeds, one of three statuses is always
                                        // chosen. Example: DrawerState false with
                                        // DrawerAccessibility true gives Unlocked, and both false
                                        // gives Locked. A parse failure keeps Error.
                                        if (BoxFeedbackParser.Parse(feedbackData, out feedbackV3))
                                        {
                                            if (feedbackV3.DrawerState)
                                            {
                                                serviceResult =
                                                    new ServiceResult<BoxResult>(
                                                        new BoxResult(boxId, KeyBoxStatus.DrawerOpen,
                                                            feedbackData));
                                            }
                                            else if (feedbackV3.DrawerAccessibility)
                                            {
                                                serviceResult =
                                                    new ServiceResult<BoxResult>(
                                                        new BoxResult(boxId, KeyBoxStatus.Unlocked,
                                                            feedbackData));
                                            }
                                            else if (!feedbackV3.DrawerAccessibility)
                                            {
                                                serviceResult =
                                                    new ServiceResult<BoxResult>(
                                                        new BoxResult(boxId, KeyBoxStatus.Locked,
                                                            feedbackData));
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Only these three codes are logged and tracked; any other
                                // non-success code still produces an Error result, but silently.
                                if (StatusCode.LockCommandResultUserSpecificError == result.CommandResultCode)
                                {
                                    var msg = "TriggerLock Error. UserSpecificError.";

                                    var userCommandResults = result.UserCommandResults;
                                    if (userCommandResults != null && userCommandResults.Any())
                                    {
                                        // Each entry appends its enum name and numeric value,
                                        // giving "TriggerLock Error. UserSpecificError.
                                        // UserCommandResult <name> (<number>)" once per entry.
                                        foreach (var commandResult in userCommandResults)
                                        {
                                            var code = commandResult.UserCommandResultCode;

                                            var errorName = code.ToString();
                                            var errorCode = (int)code;

                                            var details = $"UserCommandResult {errorName} ({errorCode})";

                                            msg += " " + details;
                                        }
                                    }
                                    else
                                    {
                                        msg += " no UserCommandResult included";
                                    }

                                    Log(msg);
                                    AnalyticsService?.TrackError(new TkTriggerLockException("TriggerLock failed.", new Exception(msg)));

                                    if (ConnectionService.IsConnected)
                                    {
                                    }
                                }
                                else if (StatusCode.LockCommandResultUnauthorized == result.CommandResultCode)
                                {
                                    Log("TriggerLock Error. Unauthorized.");
                                    AnalyticsService?.TrackError(new TkTriggerLockException("TriggerLock failed.", new Exception("TriggerLock Error. Unauthorized.")));

                                    if (ConnectionService.IsConnected)
                                    {
                                    }
                                }
                                else if (StatusCode.LockCommandResultServerCommunicationError == result.CommandResultCode)
                                {
                                    Log("TriggerLock Error. ServerCommunicationError.");
                                    AnalyticsService?.TrackError(new TkTriggerLockException("TriggerLock failed.", new Exception("TriggerLock Error. ServerCommunicationError.")));
                                }
                            }
                        }
                        else
                        {
                            Log("TriggerLock Error. TriggerLock returned empty result.");
                            AnalyticsService?.TrackError(new TkTriggerLockException("TriggerLock failed.", new Exception("TriggerLock Error. TriggerLock returned empty result.")));
                        }

                        // Sent for every finish callback, failures included, so subscribers
                        // receive command failures as an Error status and not through OnError.
                        _triggerLockSubject?.OnNext(serviceResult);
                    },
                    exception =>
                    {
                        // SDK exceptions reach subscribers through OnError; the box id is attached
                        // to the analytics event.
                        AnalyticsService?.TrackError(exception, new Dictionary<string, string> {{"boxId", boxId}});

                        Log("TriggerLock Error. TriggerLock failed with exception.");
                        _triggerLockSubject?.OnError(exception);
                    },
                    () =>
                    {
                        // Completing the stream and clearing the field is what lets the next
                        // TriggerBoxObservable call proceed.
                        _triggerLockSubject?.OnCompleted();
                        _triggerLockSubject = null;
                    });
            }
            catch (Exception e)
            {
                // Handles a synchronous throw: the subscriber-less subject is errored and
                // completed, and the field is cleared, so the method returns null.
                AnalyticsService?.TrackError(new TkTriggerLockException("TriggerLock failed.", e));

                _triggerLockSubject?.OnError(e);
                _triggerLockSubject?.OnCompleted();
                _triggerLockSubject = null;
            }

            // If TriggerLock finishes synchronously (for example, an invalid id calls onException
            // and then onFinally before returning), the field is already null here and the caller
            // receives null.
            return _triggerLockSubject;
        }

        /// <summary>
        /// Returns false unless the id is non-empty, the SDK is initialized and scanning is on. The
        /// id is converted to base64 for the SDK. Exceptions are tracked and also produce false.
        /// </summary>
        public bool IsBoxInReach(string boxId)
        {
            var isLockNearby = false;

            if (!string.IsNullOrEmpty(boxId) && IsInitialized && _isScanning)
            {
                try
                {
                    var b64 = Internal.Legacy.ObrevanServiceProvider.ConvertPrettyFormatToBase64Format(boxId);

                    if (!string.IsNullOrEmpty(b64))
                    {
                        isLockNearby = _sdkWrapper.IsLockNearby(b64);
                    }
                }
                catch (Exception e)
                {
                    AnalyticsService?.TrackError(e, new Dictionary<string, string> {{"boxId", boxId}});
                }
            }

            return isLockNearby;
        }

        public IObservable<IEnumerable<LocalKeyInfo>> LocalKeysObservable
        {
            get { return _localKeysObservable; }
        }

        /// <summary>
        /// Passes null to the callback when not initialized or when the SDK query fails. Otherwise
        /// it maps the SDK keys to LocalKeyInfo, stores them and passes the list, which can be
        /// empty.
        /// </summary>
        public void QueryLocalKeys(Action<IList<LocalKeyInfo>> onCompleted)
        {
            if (!IsInitialized)
            {
                onCompleted?.Invoke(null);
                return;
            }

            QueryLocalKeys(keyInfos =>
                {
                    var localKeyInfos = new List<LocalKeyInfo>();

                    if (keyInfos != null)
                    {
                        // One timestamp is shared by all entries built from the same query.
                        var now = DateTimeOffset.Now;

                        foreach (var keyInfo in keyInfos)
                        {
                            // Replace removes every "Lock " occurrence, not just a leading one;
                            // for example, "Lock 12AB" becomes "12AB". Entries with no title, or
                            // whose title reduces to an empty string, are dropped.
                            var physicalLockId = keyInfo?.GrantLockTitle?.Replace("Lock ", string.Empty);

                            if (!string.IsNullOrEmpty(physicalLockId))
                            {
                                var localKeyInfo = new LocalKeyInfo(
                                    now,
                                    keyInfo.GrantId,
                                    physicalLockId,
                                    keyInfo.GrantValidFrom,
                                    keyInfo.GrantValidBefore,
                                    keyInfo.ValidBefore
                                    );

                                localKeyInfos.Add(localKeyInfo);
                            }
                        }
                    }

                    // The database is written before the callback runs, with an empty list when
                    // the SDK returned no key list.
                    Database?.CreateOrUpdateLocalKeyInfos(localKeyInfos);
                    onCompleted?.Invoke(localKeyInfos);
                },
                exception =>
                {
                    Log("Query local keys failed.");
                    onCompleted?.Invoke(null);
                },
                () => { });
        }

        /// <summary>
        /// Pushes the query result, or null on failure, to LocalKeysObservable. Called from
        /// StartScanning and from the key-update listener, and does nothing before initialization.
        /// </summary>
        public void UpdateLocalKeyInformation()
        {
            if (IsInitialized)
            {
                QueryLocalKeys(localKeyInfos =>
                {
                    try
                    {
                        // Exceptions thrown by subscribers during OnNext are swallowed so they do
                        // not propagate into the SDK callback.
                        _localKeysObservable?.OnNext(localKeyInfos);
                    }
                    catch (global::System.Exception)
                    {
                    }
                });
            }
        }
        
        /// <summary>
        /// Validates the SDK user id, boxId and firmwareId in that order; the first empty one
        /// returns a null model with a message. It then waits in 500 ms steps for the SDK and
        /// returns the firmware package as an object, or the exception message.
        /// </summary>
        public async Task<ServiceResult<object>> DownloadFirmwareAsync(string boxId, string firmwareId)
        {
            var result = new ServiceResult<object>(null);

            // Read from the SDK wrapper rather than passed in, and checked before the arguments.
            var obrevanUserId = _sdkWrapper.UserId;

            if (string.IsNullOrEmpty(obrevanUserId))
            {
                result.Message = "Argument obrevanUserId must not be null or empty.";
                return result;
            }

            if (string.IsNullOrEmpty(boxId))
            {
                result.Message = "Argument boxId must not be null or empty.";
                return result;
            }

            if (string.IsNullOrEmpty(firmwareId))
            {
                result.Message = "Argument firmwareId must not be null or empty.";
                return result;
            }

            var physicalLockId = Internal.Legacy.ObrevanServiceProvider.ConvertPrettyFormatToBase64Format(boxId);

            FirmwarePackage firmwarePackage = null;
            global::System.Exception firmwareDownloadException = null;
            var isCompleted = false;

            // No finally callback is passed, so the wait below ends only when the finish or the
            // exception callback runs.
            _sdkWrapper.DownloadFirmware(obrevanUserId, physicalLockId, firmwareId,
                new Internal.Legacy.Func.DownloadFirmwareOnFinish(fwp =>
                {
                    firmwarePackage = fwp;
                    isCompleted = true;
                }),
                new Internal.Legacy.Func.DownloadFirmwareOnException(ex =>
                {
                    firmwareDownloadException = ex;
                    isCompleted = true;
                }), null);

            while (!isCompleted)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(500));
            }

            // If the finish callback delivered a null package and no exception occurred, the
            // result keeps a null model and no message.
            if (firmwarePackage != null)
            {
                result = new ServiceResult<object>(firmwarePackage);
            }
            else if (firmwareDownloadException != null)
            {
                result.Message = firmwareDownloadException.Message;
            }

            return result;
        }

        /// <summary>
        /// Accepts only a FirmwarePackage; any other object, or an empty boxId, returns false at
        /// once. Makes up to three upload attempts, each resuming from the last reported chunk, and
        /// after a success waits for the box to reappear.
        /// </summary>
        public async Task<ServiceResult<bool>> InstallFirmwareAsync(string boxId, object firmwarePackage, Action<int> percentProgressCallback)
        {
            var result = new ServiceResult<bool>(false);

            if (!string.IsNullOrEmpty(boxId))
            {
                if (firmwarePackage is FirmwarePackage fwp)
                {
                    var physicalLockId = Internal.Legacy.ObrevanServiceProvider.ConvertPrettyFormatToBase64Format(boxId);

                    // Example: 1000 bytes with a chunk size of 256 gives (1000 + 255) / 256 = 4
                    // chunks, the last holding 232 bytes. A chunk size of 0 throws
                    // DivideByZeroException.
                    var binaryFileLength = fwp.Content.GetFirmwareData().Length;
                    var binaryChunkSize = fwp.Content.ChunkSize;

                    // Rounded up, so any remainder chunk is counted here.
                    var chunkCount = (binaryFileLength + binaryChunkSize - 1) / binaryChunkSize;
                    // Updated from progress reports, so a retry starts from the last completed
                    // chunk instead of chunk 0.
                    var chunkIndex = 0;

                    var isCompleted = false;

                    Internal.Legacy.FirmwareUpgradeProgress firmwareUpgradeProgress = null;

                    // At most three attempts; the loop breaks on the first one that reaches full
                    // progress.
                    for (var i = 0; i < 3; i++)
                    {
                        isCompleted = false;

                        _sdkWrapper.UpgradeFirmware(physicalLockId, fwp, chunkIndex,
                            new Internal.Legacy.Func.UpgradeFirmwareOnProgress(progress =>
                            {
                                // The latest report is kept even when it is null, and the success
                                // check after the wait reads it.
                                firmwareUpgradeProgress = progress;

                                if (progress != null)
                                {
                                    // chunkIndex and the chunk-count check below are updated
                                    // whether or not a progress callback is given.
                                    chunkIndex = progress.NumberOfChunksCompleted;
                                    // Progress is a fraction converted to a whole percentage; for
                                    // example, 0.257 reports 25.
                                    percentProgressCallback?.Invoke((int)(100.0 * progress.Progress));

                                    if (progress.NumberOfChunksCompleted == chunkCount)
                                    {
                                        isCompleted = true;
                                    }
                                }
                            }),
                            new Internal.Legacy.Func.UpgradeFirmwareOnException(exception =>
                            {
                                // An exception ends the attempt with false and its message; the
                                // next attempt runs unless the last report already reached full
                                // progress.
                                result = new ServiceResult<bool>(false);
                                result.Message = exception.Message;

                                isCompleted = true;
                            }),
                            null); // on finally

                        // Checked once per second with no upper bound; an attempt ends only on the
                        // final chunk count or an exception.
                        while (!isCompleted)
                        {
                            await Task.Delay(TimeSpan.FromSeconds(1));
                        }

                        // Success is decided by the last reported progress fraction reaching 1,
                        // not by the chunk count that ended the wait.
                        if (firmwareUpgradeProgress != null && 1 <= firmwareUpgradeProgress.Progress)
                        {
                            // Success
                            result = new ServiceResult<bool>(true);
                            break;
                        }
                    }
                }
            }

            if (result.Model)
            {
                // After a successful upload the box is given time before the reach check starts.
                // The task returns once the box is seen again, or after FirmwareBoxReappearSeconds
                // when it is not (IsBoxInReach is false while scanning is stopped).
                await Task.Delay(TimeSpan.FromSeconds(10));

                // Together with the pause above, the wait is at most about 10 + 30 = 40 seconds
                // plus the reach checks themselves. The returned result stays true whether or not
                // the box is seen.
                for (var second = 0; second < FirmwareBoxReappearSeconds; second++)
                {
                    if (IsBoxInReach(boxId))
                    {
                        break;
                    }

                    await Task.Delay(TimeSpan.FromSeconds(1));
                }
            }

            return result;
        }

        /// <summary>
        /// Empty messages are skipped; every other message gets a "[Tk] " prefix and the current
        /// time.
        /// </summary>
        private void Log(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                Logger.Add(new LogEntryModel() { Timestamp = DateTimeOffset.Now, Message = "[Tk] " + message });
            }
        }

        /// <summary>
        /// Converts the id to the SDK's base64 form, wraps the three delegates and starts the SDK
        /// trigger. If the conversion gives an empty string or anything throws, onException and
        /// then onFinally are called synchronously, so callers see the same sequence as an SDK
        /// failure.
        /// </summary>
        private void TriggerLock(
            string physicalLockId,
            string customCommand,
            Action<CommandResult> onFinishAction,
            Action<global::System.Exception> onExceptionAction,
            Action onFinallyAction)
        {
            try
            {
                var b64 = Internal.Legacy.ObrevanServiceProvider.ConvertPrettyFormatToBase64Format(physicalLockId);

                if (!string.IsNullOrEmpty(b64))
                {
                    var triggerLockOnFinish = new Internal.Legacy.Func.TriggerLockOnFinish(onFinishAction);
                    var triggerLockOnException = new Internal.Legacy.Func.TriggerLockOnException(onExceptionAction);
                    var triggerLockOnFinally = new Internal.Legacy.Func.TriggerLockOnFinally(onFinallyAction);

                    _sdkWrapper.TriggerLock(b64, customCommand, triggerLockOnFinish, triggerLockOnException,
                        triggerLockOnFinally);
                }
                else
                {
                    onExceptionAction?.Invoke(new global::System.Exception("Invalid box id " + physicalLockId));
                    onFinallyAction?.Invoke();
                }
            }
            catch (Exception e)
            {
                onExceptionAction?.Invoke(e);
                onFinallyAction?.Invoke();
            }
        }

        /// <summary>
        /// Runs only once: after a successful SDK init, later calls return immediately. It stores
        /// the token provider and passes the tenant id and BLE identifier from configuration to the
        /// SDK. A failed init is only logged and leaves IsInitialized false, so another call can
        /// try again.
        /// </summary>
        public void Initialize(
            Android.App.Application application,
            IConfigurationService configurationService,
            IObrevanAccessTokenProvider obrevanAccessTokenProvider,
            string obrevanBaseUrl)
        {
            if (IsInitialized)
            {
                return;
            }

            _obrevanAccessTokenProvider = obrevanAccessTokenProvider;

            var obrevanTenantId = configurationService.ObrevanTenantId;
            var obrevanBleIdentifier = configurationService.ObrevanBleUuid;

            #region ObrevanSDK

            /*
             * Obrevan encodes incoming BLE advertisement packages based on the 'advertise_identifier'.
             * The identifier is also required to initiate a connection.
             * If there are multiple advertise identifiers available you need to find out which identifier is relevant for you.
             * Contact Obrevan support if you need help.
             * https://developer.obrevan.io/mobile/topics/bluetoothLowEnergyConnectivity/sdk.html#init
             */
            var status = _sdkWrapper.Init(
                application,
                obrevanBaseUrl,
                obrevanTenantId,
                obrevanBleIdentifier,
                new CallbackOnRefreshToken(obrevanAccessTokenProvider),
                new CallbackAction<string>(obrevanUserId => { Log($"User {obrevanUserId} has been logged out."); }));

            // A status code of 0 is treated as success; any other code skips the flag and the
            // listener registration.
            if (0 == status.Code)
            {
                // Set before the listeners are registered, because UpdateLocalKeyInformation,
                // which the key listener calls, checks it.
                IsInitialized = true;

                var keyUpdateFunc = new CallbackAction<string>(keys =>
                {
                    // keys has changed. Maybe new rights have been assigned without restarting the app.
                    UpdateLocalKeyInformation();
                });

                _sdkWrapper.AddKeyUpdateListener(keyUpdateFunc);

                var locksChangedFunc = new CallbackAction<string>(locks =>
                {
                    // Availability events are muted while _triggerLockSubject is set, that is,
                    // during a running trigger.
                    if (_triggerLockSubject == null)
                    {
                        OnBoxAvailabilityChanged?.Invoke(this, EventArgs.Empty);
                    }
                });

                _sdkWrapper.AddLocksChangedListener(locksChangedFunc);
            }
            else
            {
                Log("Initialization error.");
            }

            #endregion
        }

        /// <summary>
        /// Wraps the three delegates in the SDK callback types. The public overload passes a
        /// finally action that does nothing.
        /// </summary>
        private void QueryLocalKeys(
            System.Action<List<KeyInformation>> onFinish,
            System.Action<global::System.Exception> onException,
            System.Action onFinally)
        {
            _sdkWrapper.QueryLocalKeys(
                new Internal.Legacy.Func.QueryLocalKeysOnFinish(onFinish),
                new Internal.Legacy.Func.QueryLocalKeysOnException(onException),
                new Internal.Legacy.Func.QueryLocalKeysOnFinally(onFinally)
                );
        }
    }
}
