/*
 * Lets the user tune the Bluetooth auto-trigger for the current car's box while watching live
 * signal strength. InitializeAsync finds the box among the car's product assignments, loads its
 * stored threshold and sample count, and derives the slider positions from them; the slider
 * setters map back to those values. While the view is visible, each box discovery updates the
 * current, average and standard-deviation RSSI. If auto-trigger is on and the average reaches the
 * threshold, it asks TriggerHelper to open the box. On disappearing, the subscription is dropped
 * and the settings are saved for the box.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Settings
{
    public partial class VehicleSettingsViewModel : ViewModelBase
    {
        private readonly ISessionService _sessionService;
        private readonly IUserSettings _userSettings;
        private readonly IBluetoothScanner _bluetoothScanner;
        private IDisposable _sub;
        [ObservableProperty]
        private int _rssi;
        [ObservableProperty]
        private int _rssiAvg;
        [ObservableProperty]
        private int _rssiSd;
        [ObservableProperty]
        private int _threshold;
        /// <summary>
        /// The slider backing fields use hand-written setters so that each change also updates the
        /// derived setting.
        /// </summary>
        private int _thresholdSliderValue;
        [ObservableProperty]
        private bool _autoTriggerEnabled;
        [ObservableProperty]
        private int _samples;
        private int _sampleSliderValue;
        /// <summary>
        /// Null when there is no current car or no Box-type assignment; the discovery subscription
        /// and the saving of settings are then both skipped.
        /// </summary>
        private MIDAVO.Digital.Mobile.Core.Models.Product _box;

        public VehicleSettingsViewModel(INavigationManager navigationManager, ISessionService sessionService, IUserSettings userSettings, IBluetoothScanner bluetoothScanner) : base(navigationManager)
        {
            _sessionService = sessionService;
            _userSettings = userSettings;
            _bluetoothScanner = bluetoothScanner;
        }

        public int SampleSliderValue
        {
            get => _sampleSliderValue;
            set
            {
                if (value == _sampleSliderValue)
                {
                    return;
                }
                _sampleSliderValue = value;
                OnPropertyChanged();
                // The slider is zero-based while the count starts at one: slider 4 gives Samples
                // 5. The equality guard avoids redundant notifications.
                Samples = _sampleSliderValue + 1;
            }
        }

        public int ThresholdSliderValue
        {
            get => _thresholdSliderValue;
            set
            {
                if (value == _thresholdSliderValue)
                {
                    return;
                }
                _thresholdSliderValue = value;
                OnPropertyChanged();
                // The slider is offset by 100: slider 30 gives Threshold -70.
                Threshold = _thresholdSliderValue - 100;
            }
        }

        public override async Task InitializeAsync(string payload)
        {
            await base.InitializeAsync(payload);
            // Takes the first assignment whose type is Box.
            _box = _sessionService?.Session?.CurrentCar?.ProductAssignments.FirstOrDefault(x => x.Type.Id == ProductTypes.Box);

            Threshold = _userSettings.GetAutoTriggerThreshold(_box?.UniqueId);
            Samples = _userSettings.GetAutoTriggerSamples(_box?.UniqueId);

                // These are the inverse mappings of the slider setters. Threshold -70 puts the
                // slider at 30, and its setter writes -70 back, so the values round-trip
                // unchanged.
                ThresholdSliderValue = Threshold + 100;
                SampleSliderValue = Samples - 1;
        }

        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            if (_box != null)
            {
                var observable = _bluetoothScanner.GetBoxDiscoveryObservable(_box.UniqueId);
                if (observable != null)
                {
                    _sub = observable.ObserveOn(SynchronizationContext.Current).Subscribe(boxDiscovery =>
                    {
                        if (boxDiscovery != null && boxDiscovery.RssiInfos.Any())
                        {
                            Rssi = boxDiscovery.RssiAct;
                            // Uses the first Samples entries of RssiInfos, so changing the sample
                            // slider takes effect on the next discovery.
                            var rssiList = boxDiscovery.RssiInfos.Take(Samples).Select(x => (double) x.Value).ToList();
                            // The cast truncates toward zero (-70.6 becomes -70), and the standard
                            // deviation is computed against that truncated average.
                            RssiAvg = (int) BoxDiscovery.CalculateAverage(rssiList);
                            RssiSd = (int) BoxDiscovery.CalculateStandardDeviation(rssiList, RssiAvg);

                            // A threshold of -70 fires at an average of -65. AutoTriggerEnabled is
                            // cleared before opening, so the box is opened once until the user
                            // re-enables it.
                            if (AutoTriggerEnabled && Threshold <= RssiAvg)
                            {
                                AutoTriggerEnabled = false;
                                TriggerHelper?.OpenBox(_box, result =>
                                {
                                });
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Assigned from outside; while it is null, reaching the threshold only clears
        /// AutoTriggerEnabled.
        /// </summary>
        public TriggerHelper TriggerHelper { get; set; }

        public override async Task OnViewDisappearingAsync()
        {
            await base.OnViewDisappearingAsync();

            if (_sub != null)
            {
                _sub.Dispose();
                _sub = null;
            }

            // Settings persist under the box's UniqueId, so every car box keeps its own threshold
            // and sample count.
            if (_box != null)
            {
                _userSettings.SetAutoTriggerThreshold(_box.UniqueId, Threshold);
                _userSettings.SetAutoTriggerSamples(_box.UniqueId, Samples);
            }
        }
    }
}
