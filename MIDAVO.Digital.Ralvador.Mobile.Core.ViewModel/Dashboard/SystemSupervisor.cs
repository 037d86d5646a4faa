/*
 * Gates operation on the runtime prerequisites that IRuntimeMonitor reports, and acts only on
 * physical devices. Check runs a one-off check and navigates to the prerequisites page when it
 * fails. Start subscribes to the monitor's state stream and, when the state turns failing, stops
 * key box scanning and foreground location tracking and navigates to that page. Stop disposes the
 * subscription and stops the monitor. Callers run Check first, call Start only if it returned
 * true, and call Stop when leaving.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Runtime;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard
{
    public class SystemSupervisor
    {
        private readonly IKeyBoxService _keyBoxService;
        private readonly ILocationService _locationService;
        private readonly INavigationManager _navigationManager;
        private readonly IRuntimeMonitor _runtimeMonitor;
        private IDisposable _runtimeStateSubscription;

        public SystemSupervisor(
            IRuntimeMonitor runtimeMonitor,
            IKeyBoxService keyBoxService,
            ILocationService locationService,
            INavigationManager navigationManager)
        {
            _runtimeMonitor = runtimeMonitor;
            _keyBoxService = keyBoxService;
            _locationService = locationService;
            _navigationManager = navigationManager;
        }

        public async Task<bool> Check()
        {
            bool readyForOperation = true;
            // Any non-physical device skips the check and reports ready.
            if (DeviceInfo.DeviceType == DeviceType.Physical)
            {
                RuntimeState state = await _runtimeMonitor.CheckAsync();

                if (!state.CheckPrerequisites())
                {
                    await _navigationManager.NavigateToAsync<RuntimePrerequisitesViewModel>();
                    readyForOperation = false;
                }
            }

            return readyForOperation;
        }

        public void Start()
        {
            if (DeviceInfo.DeviceType == DeviceType.Physical)
            {
                // The subscription field guards against a second subscription when Start is called
                // repeatedly; Stop clears it so a later Start subscribes again.
                if (_runtimeStateSubscription == null)
                {
                    // DistinctUntilChanged keys on the prerequisite result, so only flips pass;
                    // for example, states true, true, false, false, true reach the handler as
                    // true, false, true, and it reacts once. ObserveOn uses the context that is
                    // current when Start runs.
                    _runtimeStateSubscription = _runtimeMonitor
                        .Start()
                        .DistinctUntilChanged(x => x.CheckPrerequisites())
                        .ObserveOn(SynchronizationContext.Current)
                        .Subscribe(async state =>
                            {
                                if (!state.CheckPrerequisites())
                                {
                                    _keyBoxService.StopScanning();
                                    await _locationService.StopForegroundTrackingAsync();
                                    await _navigationManager.NavigateToAsync<RuntimePrerequisitesViewModel>();
                                }
                            },
                            exception =>
                            {
                            }, () =>
                            {
                            });
                }
            }
        }

        public void Stop()
        {
            // Safe to call before Start or twice; the monitor is stopped in either case.
            if (_runtimeStateSubscription != null)
            {
                _runtimeStateSubscription.Dispose();
                _runtimeStateSubscription = null;
            }

            _runtimeMonitor.Stop();
        }
    }
}
