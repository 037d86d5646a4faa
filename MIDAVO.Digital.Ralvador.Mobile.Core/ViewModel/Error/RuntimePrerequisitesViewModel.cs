/*
 * Lists the Bluetooth and location prerequisites while the view is shown. On appearing it starts
 * the runtime monitor. For each runtime state emitted, it stores the state, rebuilds PreReqModels
 * with one Bluetooth and one location entry, and publishes MsgUpdate through Notifier so the view
 * can read the list again. On disappearing it stops the monitor and disposes the subscription.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Runtime;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error
{
    public class RuntimePrerequisitesViewModel : ViewModel
    {
        /// <summary>
        /// The message text is the class name and field name joined by a dot; it is what signals
        /// that PreReqModels changed, since that auto-property raises no change notification
        /// itself.
        /// </summary>
        public static readonly string MsgUpdate = $"{nameof(RuntimePrerequisitesViewModel)}.{nameof(MsgUpdate)}";

        public class PreReqModel
        {
            /// <summary>
            /// Names the prerequisite a row is about: the permission when it is missing, otherwise
            /// the matching enabled check.
            /// </summary>
            public RuntimePrerequisite Id { get; set; }
            public string Info { get; set; }
            public bool StatusOk { get; set; }
        }

        private readonly IAnalyticsService _analyticsService;

        private readonly IRuntimeMonitor _runtimeMonitor;

        public List<PreReqModel> PreReqModels { get; set; } = new List<PreReqModel>();

        // ReSharper disable once InconsistentNaming
        private IDisposable _runtimeStateSubscription;

        public RuntimePrerequisitesViewModel(IRuntimeMonitor runtimeMonitor, IAnalyticsService analyticsService)
        {
            _runtimeMonitor = runtimeMonitor;
            _analyticsService = analyticsService;
        }

        public string LocalizationTitle => Strings.PrerequisitiesTitle;

        public string LocalizationInfo => Strings.PrerequisitiesInfo;

        public string LocalizationSupport => Strings.PrerequisitiesSupport;

        public string LocalizationChangeSettings => Strings.PrerequisitiesChangeSettings;

        public RuntimeState RuntimeState { get; set; }

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            _analyticsService.TrackEventPageView("Error", "Runtime");

			_runtimeStateSubscription = _runtimeMonitor.Start().Subscribe(rtState =>
			   {
				   RuntimeState = rtState;
				   // The list always ends up with exactly two entries, Bluetooth first, then
				   // location.
				   var preReqList = new List<PreReqModel>();

				   // Permission is checked before the enabled state, so a missing permission is
				   // reported with StatusOk false and the enabled state is not shown.
				   if (rtState.CheckPrerequisite(RuntimePrerequisite.BluetoothPermitted))
				   {
					   var isBleActive = rtState.CheckPrerequisite(RuntimePrerequisite.BluetoothEnabled);
					   var preReqModel = new PreReqModel() { Id = RuntimePrerequisite.BluetoothEnabled, Info = isBleActive ? Strings.PrerequisitiesBleActive : Strings.PrerequisitiesBleInactive, StatusOk = isBleActive };
					   preReqList.Add(preReqModel);
				   }
				   else
				   {
					   var preReqModel = new PreReqModel() { Id = RuntimePrerequisite.BluetoothPermitted, Info = Strings.PrerequisitiesBlePermissionNotGranted, StatusOk = false };
					   preReqList.Add(preReqModel);
				   }

				   if (!rtState.CheckPrerequisite(RuntimePrerequisite.LocationPermitted))
				   {
					   var preReqModel = new PreReqModel() { Id = RuntimePrerequisite.LocationPermitted, Info = Strings.PrerequisitiesLocationPermissionNotGranted, StatusOk = false };
					   preReqList.Add(preReqModel);
				   }
				   else
				   {
					   var isLocationActive = rtState.CheckPrerequisite(RuntimePrerequisite.LocationEnabled);
					   var preReqModel = new PreReqModel() { Id = RuntimePrerequisite.LocationEnabled, Info = isLocationActive ? Strings.PrerequisitiesLocationActive : Strings.PrerequisitiesLocationInactive, StatusOk = isLocationActive };
					   preReqList.Add(preReqModel);
				   }

				   PreReqModels = preReqList;

				   // Published only after PreReqModels is replaced, so listeners read the new
				   // list.
				   Notifier.OnNext(MsgUpdate);
			   }, exception =>
			   {
			   }, () =>
			   {
			   });
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();

            // The monitor is stopped before the subscription is disposed; ViewAppeared calls Start
            // again on the next appearance.
            _runtimeMonitor.Stop();

            if (_runtimeStateSubscription != null)
            {
                _runtimeStateSubscription.Dispose();
                _runtimeStateSubscription = null;
            }
        }
    }
}
