/*
 * Reports whether Bluetooth and location are switched on and permitted. CheckAsync takes one
 * snapshot as a RuntimeState. Start polls it once a second and pushes each snapshot into a replay
 * subject that hands the latest one to new subscribers; Stop ends polling and completes that
 * subject. A Start after Stop creates a fresh subject, so earlier subscribers receive nothing
 * more. Subclasses supply the Bluetooth permission check, and the base reports it as granted.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Plugin.BluetoothLE;
using Plugin.Geolocator;
using Plugin.Permissions;
using Xamarin.Essentials;
using PermissionStatus = Xamarin.Essentials.PermissionStatus;

namespace MIDAVO.Digital.Mobile.Core.Service.Runtime
{
    public class RuntimeMonitorBase : IRuntimeMonitor
    {
        private IDisposable _updateSubscription;
        private ReplaySubject<RuntimeState> _subject = new ReplaySubject<RuntimeState>(1);

        public async Task<RuntimeState> CheckAsync()
        {
            // init states
            var states = new Dictionary<RuntimePrerequisite, bool>
            {
                [RuntimePrerequisite.BluetoothEnabled] = false,
                [RuntimePrerequisite.BluetoothPermitted] = true,
                [RuntimePrerequisite.LocationEnabled] = false,
                [RuntimePrerequisite.LocationPermitted] = false,
                [RuntimePrerequisite.BluetoothPermitted] = false,
            };

            // bluetooth enabled
            var bleAdapter = CrossBleAdapter.Current;
            // Every prerequisite starts false, so each check only flips its own entry to true. An
            // Unknown adapter status counts as enabled, just like PoweredOn, while a null adapter
            // leaves the entry false.
            if (bleAdapter != null &&
                (bleAdapter.Status == AdapterStatus.PoweredOn ||
                 bleAdapter.Status == AdapterStatus.Unknown))
            {
                states[RuntimePrerequisite.BluetoothEnabled] = true;
            }

            // location enabled
            var geoLocator = CrossGeolocator.Current;
            if (geoLocator != null && geoLocator.IsGeolocationEnabled)
            {
                states[RuntimePrerequisite.LocationEnabled] = true;
            }

            // permission granted
            var permissions = CrossPermissions.Current;
            // The status itself comes from Xamarin.Essentials. The CrossPermissions plugin is only
            // checked for null here, and a null instance leaves LocationPermitted false.
            if (permissions != null)
            {
                var locationPermissionStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                if (locationPermissionStatus == PermissionStatus.Granted) states[RuntimePrerequisite.LocationPermitted] = true;
            }

            // Overridable hook whose base version returns true.
            states[RuntimePrerequisite.BluetoothPermitted] = await IsBluetoothPermissionGranted();
            return new RuntimeState(states);
        }

        public IObservable<RuntimeState> Start()
        {
            // While polling is active, repeated calls return the same subject and start no second
            // timer.
            if (_updateSubscription == null)
            {
                _subject = new ReplaySubject<RuntimeState>(1);
                // Interval does not wait for the async callback, so a check that takes longer than
                // a second can overlap the next one. Exceptions from CheckAsync are swallowed, and
                // that tick emits nothing.
                _updateSubscription = Observable.Interval(TimeSpan.FromSeconds(1))
                                                .Subscribe(async x =>
                                                 {
                                                     try
                                                     {
                                                         RuntimeState currentState = await CheckAsync();

                                                         // The null check covers a tick that finishes after
                                                         // Stop has cleared the subject.
                                                         _subject?.OnNext(currentState);
                                                     }
                                                     catch (Exception)
                                                     {
                                                         // ignore
                                                     }
                                                 },
                                                 exception =>
                                                 {
                                                     // ignore
                                                 },
                                                 () =>
                                                 {
                                                     // ignore
                                                 });
            }

            return _subject;
        }

        public void Stop()
        {
            if (_updateSubscription != null)
            {
                _updateSubscription.Dispose();
                _updateSubscription = null;
            }

            // Completing ends the stream for current subscribers. A second Stop does nothing,
            // because both fields are already null.
            _subject?.OnCompleted();
            _subject = null;
        }

        protected virtual Task<bool> IsBluetoothPermissionGranted()
        {
            return Task.FromResult(true);
        }
    }
}
