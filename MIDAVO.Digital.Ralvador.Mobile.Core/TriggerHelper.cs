/*
 * Sends open or close commands to a key box through the key box service, retries once when the box
 * reports an unexpected state, and passes each result it receives to the caller's callback and to
 * a session event. OpenBox and CloseBox pick an optional custom command payload and hand off to
 * TriggerBox. TriggerBox keeps one RetryState across the first attempt and the retry; this state
 * holds the attempt counter, the retry flag, a cancellation source, a stopwatch for the event
 * duration and an optional early location lookup. The retry decision is made when the observable
 * completes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Core
{
    public class TriggerHelper
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IBluetoothScanner _bluetoothScanner;
        private readonly IConnectionService _connectionService;
        private readonly IDialogs _dialogs;
        private readonly IKeyBoxService _keyBoxService;
        private readonly ILabService _labService;
        private readonly ILocationService _locationService;
        private readonly ISessionService _sessionService;


        public TriggerHelper(
            ISessionService sessionService,
            IKeyBoxService keyBoxService,
            ILocationService locationService,
            IDialogs dialogs,
            IAnalyticsService analyticsService,
            ILabService labService,
            IConnectionService connectionService, 
            IBluetoothScanner bluetoothScanner)
        {
            _sessionService = sessionService;
            _keyBoxService = keyBoxService;
            _locationService = locationService;
            _dialogs = dialogs;
            _analyticsService = analyticsService;
            _labService = labService;
            _connectionService = connectionService;
            _bluetoothScanner = bluetoothScanner;
        }


        /// <summary>
        /// Sends the open command, adding the custom payload only for qualifying boxes; the user
        /// confirmation flag is left null.
        /// </summary>
        public void OpenBox(Product box, Action<BoxResult> boxResultCallback)
        {
            var customCommandData = IsBoxCustomCommandEnabled(box) ? "ABABADKtZteIAQAAGgAAAA==" : null;

            TriggerBox(box.UniqueId, customCommandData, KeyBoxStatus.Open, null, null, boxResultCallback);
        }


        /// <summary>
        /// Same as OpenBox, but targets Closed and always reports true for the user confirmation.
        /// </summary>
        public void CloseBox(Product box, Action<BoxResult> boxResultCallback)
        {
            var userConfirmationKeyInBox = true;
            var customCommandData = IsBoxCustomCommandEnabled(box) ? "ABABAPVradeIAQAAFQAAAA==" : null;

            TriggerBox(box.UniqueId, customCommandData, KeyBoxStatus.Closed, null, userConfirmationKeyInBox,
                boxResultCallback);
        }


        /// <summary>
        /// A box qualifies when its type is "3.3" and its firmware number parses to at least 30.
        /// For example, "fkFw1 v31" loses the prefix, the space and the leading v, becomes "31",
        /// and qualifies; "v3.4" fails to parse as an integer and does not qualify.
        /// </summary>
        private bool IsBoxCustomCommandEnabled(Product box)
        {
            var enabled = false;

            if (box != null)
            {
                var boxType = box.BoxType;
                var firmwareVersion = box.FirmwareVersion.Replace("fkFw1", string.Empty).Trim().TrimStart('v');

                if (!string.IsNullOrEmpty(firmwareVersion)
                    && "3.3".Equals(boxType)
                    && int.TryParse(firmwareVersion, out var firmwareNumber)
                    && firmwareNumber >= 30)
                {
                    enabled = true;
                }
            }

            return enabled;
        }


        /// <summary>
        /// Runs one attempt. retryState is null on the first call, and the scheduled retry passes
        /// the same instance back, so counters, flags, the stopwatch and the first key observation
        /// carry over.
        /// </summary>
        private void TriggerBox(string boxId, string customCommandData, KeyBoxStatus targetStatus,
            RetryState retryState,
            bool? userConfirmationKeyInBox, Action<BoxResult> boxResultCallback)
        {
            if (string.IsNullOrEmpty(boxId))
            {
                _dialogs.Toast("This car is missing a Box Id.");

                return;
            }

            // First attempt only: allows at most one retry, creates the 60-second cancellation
            // source, and starts the duration stopwatch.
            if (retryState == null)
            {
                retryState = new RetryState(1)
                {
                    Cts = new CancellationTokenSource(RetryState.Timeout)
                };

                retryState.StartStopWatch();

                // The early lookup runs only when a lab service exists and reports this feature
                // inactive; otherwise the location is fetched after the result arrives.
                var isLabFeatureActive = _labService?.IsActive(LabId.TimeEventBeforeKeyInBox);
                if (isLabFeatureActive != null && isLabFeatureActive == false)
                {
                    retryState.LocationQueryStart(_locationService);
                }
            }

            // The attempt stops once Act has passed Max; with Max 1, the retry still gets through
            // because Act is 1 when it arrives.
            if (retryState.Max < retryState.Act)
            {
                return;
            }

            // -1 is reported when no scan is running or the box hasn't been discovered.
            var rssi = -1;

            if (_bluetoothScanner.IsScanning)
            {
                var boxDiscovery = _bluetoothScanner.GetBoxDiscovery(boxId);
                if (boxDiscovery != null)
                {
                    rssi = boxDiscovery.RssiAct;
                }
            }

            var connectionType = _connectionService.ConnectionType;

            _keyBoxService.QueryLocalKeys(keys =>
            {
                var key = keys?.FirstOrDefault(x => string.Equals(x.BoxId, boxId));

                // Recorded only on the first attempt, so the retry's event still reports whether
                // the key was present before the very first trigger.
                if (retryState.KeyPresentBeforeTrigger == null)
                {
                    retryState.KeyPresentBeforeTrigger = key != null;
                }

                var observer = _keyBoxService.TriggerBoxObservable(boxId, customCommandData);

                // A null observable ends the attempt silently, with no counter change, no callback
                // and no cancellation.
                if (observer != null)
                {
                    retryState.Act++;

                    // The loading indicator is shown only while no retry is flagged, so the retry
                    // doesn't open a second one.
                    if (!retryState.Enable)
                    {
                        _dialogs.ShowLoading(retryState.Cts.Token);
                    }

                    observer.Subscribe(serviceResult =>
                        {
                            var boxResult = serviceResult.Model;

                            if (boxResult != null)
                            {
                                long durationInMs = retryState.StopStopWatch();

                                // A retry is flagged when the status is not the target and is not
                                // Locked, WrongAccess, or TimeOut on an open. For example, closing
                                // and getting Open retries, while opening and getting TimeOut does
                                // not. The flag is never cleared once set.
                                if (targetStatus != boxResult.Status
                                    && KeyBoxStatus.Locked != boxResult.Status
                                    && (targetStatus != KeyBoxStatus.Open || KeyBoxStatus.TimeOut != boxResult.Status)
                                    && KeyBoxStatus.WrongAccess != boxResult.Status)
                                {
                                    retryState.Enable = true;
                                }

                                boxResult.Rssi = rssi;
                                boxResult.LocalKeyInfo = key;

                                // The event is sent in the background, so the callback below isn't
                                // held up by the location lookup or the send.
                                Task.Run(async () =>
                                {
                                    Location location;
                                    var labLocationActive = _labService?.IsActive(LabId.TimeEventBeforeKeyInBox);
                                    // When the early lookup was started, it is cancelled if still
                                    // running, and whatever location it stored is used, possibly
                                    // none; otherwise the cached location is used, falling back to
                                    // a fresh query.
                                    if (labLocationActive != null && labLocationActive == false)
                                    {
                                        await retryState.LocationQueryStopAsync();
                                        location = retryState.CurrentLocation;
                                    }
                                    else
                                    {
                                        location = _locationService.LatestLocation;

                                        if (location == null) location = await _locationService.CurrentLocationAsync();
                                    }

                                    if (_sessionService != null)
                                        await _sessionService.SendEventAsync(boxResult, location,
                                            userConfirmationKeyInBox, retryState.KeyPresentBeforeTrigger,
                                            durationInMs, connectionType);
                                });
                            }

                            // Invoked even when the model is null, so callers must handle a null
                            // result.
                            boxResultCallback?.Invoke(boxResult);
                        },
                        async exception =>
                        {
                            _analyticsService.TrackError(exception);
                            long durationInMs = retryState.StopStopWatch();

                            Location location;
                            var labLocationActive = _labService?.IsActive(LabId.TimeEventBeforeKeyInBox);
                            if (labLocationActive != null && labLocationActive == false)
                            {
                                await retryState.LocationQueryStopAsync();
                                location = retryState.CurrentLocation;
                            }
                            else
                            {
                                location = _locationService.LatestLocation;

                                if (location == null) location = await _locationService.CurrentLocationAsync();
                            }

                            // On error, an Undefined result is built with the same RSSI and key
                            // info that a normal result would carry.
                            var boxResult = new BoxResult(boxId, KeyBoxStatus.Undefined)
                            {
                                Rssi = rssi,
                                LocalKeyInfo = key
                            };

                            _sessionService?.SendEventAsync(boxResult, location, userConfirmationKeyInBox, retryState.KeyPresentBeforeTrigger, durationInMs, connectionType);
                            // An error ends the sequence without completion, so no retry follows;
                            // cancelling here ends the token given to the loading indicator.
                            retryState.Cts.Cancel();
                            boxResultCallback?.Invoke(boxResult);
                        },
                        () =>
                        {
                            // With Max 1, Act is 1 after the first attempt, so a flagged retry is
                            // scheduled; the retry raises Act to 2, which fails this check and
                            // ends the sequence, so at most two commands are sent.
                            if (retryState.Enable && 0 < retryState.Act && retryState.Act <= retryState.Max)
                            {
                                Observable.Timer(TimeSpan.FromSeconds(1)).ObserveOn(SynchronizationContext.Current)
                                    .Subscribe(x =>
                                    {
                                        TriggerBox(boxId, customCommandData, targetStatus, retryState,
                                            userConfirmationKeyInBox, boxResultCallback);
                                    });
                            }
                            else
                            {
                                // Ends the sequence by cancelling the shared source and the early
                                // lookup, without waiting for the lookup to finish.
                                retryState.Cts.Cancel();
                                retryState.LocationQueryStop();
                            }
                        });
                }
            });
        }


        /// <summary>
        /// Per-sequence state shared by the first attempt and its retry, and by the result handlers
        /// and the background event task.
        /// </summary>
        public class RetryState
        {
            public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

            private readonly Stopwatch _stopwatch;

            private CancellationTokenSource _locationCts;
            private Task _locationTask;

            public RetryState(uint max)
            {
                Max = max;
                Act = 0;
                Enable = false;
                _stopwatch = new Stopwatch();
            }

            public uint Max { get; }

            public uint Act { get; set; }

            public bool Enable { get; set; }

            public CancellationTokenSource Cts { get; set; }

            public Location CurrentLocation { get; private set; }

            public bool? KeyPresentBeforeTrigger { get; set; }

            /// <summary>
            /// Starts a lookup only if none is pending. On success it stores the location and
            /// clears the source; failures, cancellation included, are swallowed and leave
            /// CurrentLocation unchanged.
            /// </summary>
            public void LocationQueryStart(ILocationService locationService)
            {
                if (_locationCts == null)
                {
                    _locationCts = new CancellationTokenSource(Timeout);

                    _locationTask = Task.Run(async () =>
                    {
                        try
                        {
                            var location = await locationService.CurrentLocationAsync(_locationCts.Token);

                            CurrentLocation = location;

                            _locationCts = null;
                        }
                        catch (Exception e)
                        {
                            // intentionally no details...
                        }
                    });
                }
            }

            /// <summary>
            /// Cancels a pending lookup and waits for its task, swallowing any exception, so
            /// CurrentLocation can be read right afterwards.
            /// </summary>
            public async Task LocationQueryStopAsync()
            {
                try
                {
                    if (_locationCts != null && !_locationCts.IsCancellationRequested)
                    {
                        _locationCts.Cancel();
                    }

                    if (_locationTask != null)
                    {
                        await _locationTask;
                    }
                }
                catch (Exception e)
                {
                    // intentionally no details...
                }
            }

            /// <summary>
            /// Cancels without waiting; used at the end of a sequence, when the location is no
            /// longer needed.
            /// </summary>
            public void LocationQueryStop()
            {
                try
                {
                    if (_locationCts != null && !_locationCts.IsCancellationRequested)
                    {
                        _locationCts.Cancel();
                    }
                }
                catch (Exception e)
                {
                    // intentionally no details...
                }
            }

            /// <summary>
            /// Restarts from zero if the stopwatch is running; a stopped stopwatch is resumed
            /// without a reset.
            /// </summary>
            public void StartStopWatch()
            {
                if (_stopwatch.IsRunning)
                {
                    _stopwatch.Stop();
                    _stopwatch.Reset();
                }

                _stopwatch?.Start();
            }

            /// <summary>
            /// Returns the milliseconds accumulated so far; calling it again after the stopwatch
            /// has stopped returns the same value.
            /// </summary>
            public long StopStopWatch()
            {
                var milliseconds = 0L;

                if (_stopwatch != null)
                {
                    _stopwatch.Stop();
                    milliseconds = _stopwatch.ElapsedMilliseconds;
                }

                return milliseconds;
            }
        }
    }
}
