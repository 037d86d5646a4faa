/*
 * Presents the session's current car: its name, its owner, whether the current user is the owner,
 * and a text for the local key status. It also holds a contact handler for the car's owner. Each
 * time the view appears, the car is reloaded from the session and a background telemetry fetch
 * starts. The fetch uses the car id when the car has a car API, and otherwise the unique id of its
 * dongle assignment. When a fetch returns a model, MsgUpdate is published through Notifier. Local
 * keys are then queried to set KeyInfoDisplay before the overridable Update hook runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Extensions;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Contact;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car
{
    public class CarDetailsViewModel : ViewModel
    {
        #region Constants and Readonly

        /// <summary>
        /// Published through Notifier only when a telemetry fetch returns a non-null model.
        /// </summary>
        public static readonly string MsgUpdate = "CarDetailsViewModel.MsgUpdate";
        /// <summary>
        /// Stays null when the car has no owner, because ContactFactory returns null for a null
        /// owner.
        /// </summary>
        protected readonly ContactManager ContactManager;

        private readonly ICarService _carService;
        private readonly IKeyBoxService _keyBoxService;
        private readonly ISessionService _sessionService;

        #endregion

        #region Constructor

        public CarDetailsViewModel(
            ISessionService sessionService,
            ICarService carService,
            IAnalyticsService analyticsService,
            IUrlService urlService,
            IKeyBoxService keyBoxService,
            IDialogs dialogs)
        {
            _sessionService = sessionService;
            _carService = carService;
            _keyBoxService = keyBoxService;

            // Set once here; ViewAppeared replaces it only with a non-null session car, so the
            // previous car is kept when the session has none.
            Car = sessionService?.Session?.CurrentCar;

            var ownerModel = ContactFactory.Create(Car?.CarOwner);
            if (ownerModel != null)
            {
                var models = new List<ContactModel> { ownerModel };
                // A single-entry list, so the manager's Current is this owner.
                ContactManager = new ContactManager(models, urlService, dialogs, analyticsService);
            }
        }

        #endregion

        #region Properties

        public CarModel Car { get; private set; }

        public string CarName => Car?.Name ?? string.Empty;
        public string OwnerName => Car?.CarOwner?.Name();

        /// <summary>
        /// Reads _sessionService directly, without the null checks used on the session elsewhere.
        /// </summary>
        public bool CurrentUserIsOwner => _sessionService.UserIsOwner;

        public string KeyInfoDisplay { get; set; } = string.Empty;

        #endregion

        #region Overrides

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            var car = _sessionService?.Session?.CurrentCar;
            if (car != null)
            {
                Car = car;
            }

            if (Car?.HasCarApi == true)
            {
                // The task is discarded, so ViewAppeared does not wait for the fetch and continues
                // straight to the key query.
                _ = Task.Run(async () =>
                    {
                        var result = await _carService.GetTelemetryData(Car.Id);
                        if (result.Model != null)
                            Notifier.OnNext(MsgUpdate);
                    });

            }
            else
            {
                // Without a car API, the first product assignment of type Dongle supplies the id;
                // with no dongle, no fetch starts.
                string dongleId = Car?.ProductAssignments?.FirstOrDefault(x => x.Type.Id == ProductTypes.Dongle)?.UniqueId;
                if (!string.IsNullOrEmpty(dongleId))
                {
                    _ = Task.Run(async () =>
                    {
                        var result = await _carService.GetTelemetryData(dongleId);
                        if (result.Model != null)
                            Notifier.OnNext(MsgUpdate);
                    });
                }
            }

            // The text defaults to the missing-key message and switches only when a stored key
            // matches the box and is still valid now.
            _keyBoxService.QueryLocalKeys(keys =>
            {
                KeyInfoDisplay = $"{Strings.key_info_content_missing} {Strings.key_info_link}";
                // If keys is null or no key matches the car's box id, the missing-key text stays.
                var selectedKey = keys?.ForBox(Car?.BoxId());
                if (selectedKey?.ValidBefore != null && DateTime.Now < selectedKey?.ValidBefore)
                {
                    KeyInfoDisplay = Strings.key_info_content_ok;
                }

                // KeyInfoDisplay is a plain auto-property, so the change has to be announced by
                // hand here.
                OnPropertyChanged(nameof(KeyInfoDisplay));

                // Runs after KeyInfoDisplay is final, so overrides see the new text.
                Update();
            });
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();

            Notifier.OnNext(StateIdle);
        }

        #endregion

        #region Virtuals

        /// <summary>
        /// Empty hook for subclasses, called at the end of each key query callback.
        /// </summary>
        protected virtual void Update()
        {
        }

        #endregion
    }
}
