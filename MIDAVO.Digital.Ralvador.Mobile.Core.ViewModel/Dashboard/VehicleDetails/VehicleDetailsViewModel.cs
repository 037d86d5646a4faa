/*
 * Builds the rows of a vehicle details page and handles taps and page lifecycle for it. Update
 * calls the base refresh first. It then reads the current Car, its box product assignment and the
 * car event stored in the local database. From these it replaces Items with a new list of
 * ListItemText2 rows, each tagged with one of the ItemTag constants. OnItemSelected reads those
 * tags and opens DigitalKeyViewModel only for the digital key row, and only while its text
 * contains the key info link. The appearing and disappearing handlers run the base handler first,
 * then ViewAppeared or ViewDisappeared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.Devices;
using MIDAVO.Digital.Ralvador.Mobile.Core.Devices.BoxVersion3;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Global.Core.Common.App.Models;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.VehicleDetails
{
    public partial class VehicleDetailsViewModel : Car.CarDetailsViewModel
    {
        /// <summary>
        /// Each row carries one of these tags so a tapped row can be identified. OnItemSelected
        /// acts only on ItemTagDigitalKey, and the other tags just label their rows.
        /// </summary>
        private const string ItemTagDigitalKey = "item_tag_digital_key";
        private const string ItemTagBoxId = "item_tag_box_id";
        private const string ItemTagBoxType = "item_tag_box_type";
        private const string ItemTagBoxFirmwareVersion = "item_tag_box_firmware_version";
        private const string ItemTagLicensePlate = "item_tag_license_plate";
        private const string ItemTagContract = "item_tag_contract";
        private const string ItemTagContact = "item_tag_contact";
        private const string ItemTagAssignmentEnd = "item_tag_assignment_end";
        private const string ItemTagBatteryLevel = "item_tag_battery_level";

        /// <summary>
        /// This class keeps its own reference, which is used to log the page view when the page
        /// appears.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Used only in Update, to read the locally stored car event for the battery row.
        /// </summary>
        private readonly IDatabase _database;

        public VehicleDetailsViewModel(ISessionService sessionService, ICarService carService, IAnalyticsService analyticsService, IUrlService urlService, IKeyBoxService keyBoxService, IDialogs dialogs, IDatabase database) : base(sessionService, carService, analyticsService, urlService, keyBoxService, dialogs)
        {
            this._analyticsService = analyticsService;
            this._database = database;
        }
        
        public string LocContactOwner => Strings.vehicle_details_contact_owner_button;

        /// <summary>
        /// The toolkit generates an observable Items property from this field. Update always
        /// assigns a new list instead of changing the old one, so each refresh goes through the
        /// generated setter.
        /// </summary>
        [ObservableProperty]
        private List<object> _items;

        [RelayCommand]
        public async Task ContactOwnerAsync()
        {
            await this.ContactManager.ContactAsync();
        }
        
        /// <summary>
        /// Text for the contract row, which is built only when the current user is the owner. An
        /// empty or null contract gives the unlimited text. A set end date gives the cancelled
        /// text, with the contract and the date in the culture's short date pattern. Otherwise it
        /// gives the valid text. If formatting the cancelled text throws, the exception is
        /// swallowed and the row shows an empty string.
        /// </summary>
        private string ServiceContractInfo
        {
            get
            {
                string info = string.Empty;

                if (string.IsNullOrEmpty(Car.ServiceContract))
                {
                    info = Strings.ServiceContractInfoUnlimited;
                }
                else
                {
                    if (Car.ServiceEndDate != null)
                    {
                        try
                        {
                            info = string.Format(Strings.ServiceContractInfoCancelled, Car.ServiceContract, string.Format("{0:d}", Car.ServiceEndDate));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        info = string.Format(Strings.ServiceContractInfoValid, Car.ServiceContract);
                    }
                }

                return info;
            }
        }

        public override async Task OnViewAppearingAsync()
        {
            // The base handler runs before ViewAppeared and before the page view is logged.
            await base.OnViewAppearingAsync();
            ViewAppeared();
            _analyticsService.TrackEventPageView("Dashboard", "Car Details");
        }

        public override async Task OnViewDisappearingAsync()
        {
            await base.OnViewDisappearingAsync();
            ViewDisappeared();
        }

        /// <summary>
        /// A null item or any row other than the digital key row is ignored. Navigation needs the
        /// same link condition that Update uses to highlight the link, so only a row that shows the
        /// link opens the key page.
        /// </summary>
        public async Task OnItemSelected(ListItemBase item)
        {
            if (item != null)
            {
                if (ItemTagDigitalKey.Equals(item.Tag))
                {
                    if (KeyInfoDisplay != null && KeyInfoDisplay.Contains(Strings.key_info_link))
                    {
                        await NavigationManager.NavigateToAsync<DigitalKeyViewModel>();
                    }
                }
            }
        }
        
        protected override void Update()
        {
            // The rows below read Car, KeyInfoDisplay, CurrentUserIsOwner and OwnerName from the
            // base class after its update has run.
            base.Update();

            // Takes the first assignment whose type is Box, so any later box assignments are
            // ignored. The null-conditional operators give null when there is no car or no
            // assignment list.
            var keyBox = Car?.ProductAssignments?.FirstOrDefault(x => x.Type.Id == ProductTypes.Box);

            // A new list is built on every update, so a null Car leaves Items as an empty list
            // rather than null.
            var items = new List<object>();

            if (Car != null)
            {
                // The box id row is added for every car, even when BoxIdProp is empty.
                items.Add(new ListItemText2
                {
                    Tag = ItemTagBoxId,
                    Text1 = Strings.vehicle_details_box_id_title,
                    Text2 = Car.BoxIdProp,
                });

                // The type and firmware rows appear only when a box assignment exists with a
                // non-empty type. A missing firmware version is shown as "-".
                if (keyBox != null && !string.IsNullOrEmpty(keyBox.BoxType))
                {
                    items.Add(new ListItemText2
                    {
                        Tag = ItemTagBoxType,
                        Text1 = Strings.vehicle_details_box_type,
                        Text2 = keyBox.BoxType,
                    });

                    items.Add(new ListItemText2
                    {
                        Tag = ItemTagBoxFirmwareVersion,
                        Text1 = Strings.firmware_version,
                        Text2 = !string.IsNullOrEmpty(keyBox.FirmwareVersion) ? keyBox.FirmwareVersion : "-",
                    });

                    // The battery row is considered only when the box type is exactly the string
                    // "3.3".
                    if ("3.3".Equals(keyBox.BoxType))
                    {
                        // A null result means no event is stored for this car id, and then no
                        // battery row is shown.
                        CarEventModel carEventModel = _database.GetLocalCarEvent(Car.Id);
                        if (carEventModel != null)
                        {
                            string boxFeedbackText = carEventModel.Payload?.BoxFeedback;
                            if (!String.IsNullOrEmpty(boxFeedbackText))
                            {
                                int? bsocValue = null;
                                MIDAVO.Digital.Global.Core.Common.App.Models.BoxFeedback boxFeedback = new MIDAVO.Digital.Global.Core.Common.App.Models.BoxFeedback();
                                // Tries two decoders. If Create rejects the text, it is treated as
                                // a hex string, turned into bytes and given to BoxFeedbackParser.
                                // If both fail, bsocValue stays null and no battery row is added.
                                // The instance created just above is replaced through the out
                                // argument.
                                if (MIDAVO.Digital.Global.Core.Common.App.Models.BoxFeedback.Create(boxFeedbackText, out boxFeedback))
                                {
                                    bsocValue = boxFeedback.BatteryStateOfCharge;
                                }
                                else
                                {
                                    var bytes = BoxUtils.HexStringToByteArray(boxFeedbackText);
                                    MIDAVO.Digital.Ralvador.Mobile.Core.Devices.BoxVersion3.BoxFeedback feedback;
                                    if (BoxFeedbackParser.Parse(bytes, out feedback))
                                    {
                                        bsocValue = feedback.BatteryStateOfCharge;
                                    }
                                }

                                if (bsocValue.HasValue)
                                {
                                    // Shows the event's creation time in the general short date
                                    // and time pattern, then the charge. A charge value of 80
                                    // makes the text end in ": 80%".
                                    items.Add(new ListItemText2
                                    {
                                        Tag = ItemTagBatteryLevel,
                                        Text1 = Strings.vehicle_details_battery_level,
                                        Text2 = string.Format("{0:g}: {1}%", carEventModel.Created, bsocValue.Value),
                                    });
                                }
                            }
                        }
                    }
                }

                // The plate row is skipped when the plate is null or empty.
                if (!string.IsNullOrEmpty(Car.LicensePlate))
                {
                    items.Add(new ListItemText2
                    {
                        Tag = ItemTagLicensePlate,
                        Text1 = Strings.LicensePlate,
                        Text2 = Car.LicensePlate,
                    });
                }

                // The end of the assignment is shown with the "g" pattern, that is short date plus
                // short time in the current culture.
                if (Car.AssignmentEnd != null)
                {
                    items.Add(new ListItemText2
                    {
                        Tag = ItemTagAssignmentEnd,
                        Text1 = Strings.vehicle_details_assignment_valid_until,
                        Text2 = Car.AssignmentEnd.Value.ToString("g"),
                    });
                }

                // The link text is highlighted only when KeyInfoDisplay contains it. This matches
                // the check in OnItemSelected, so a highlighted link is always tappable.
                if (!string.IsNullOrEmpty(KeyInfoDisplay))
                {
                    items.Add(new ListItemText2
                    {
                        Tag = ItemTagDigitalKey,
                        Text1 = Strings.vehicle_details_digital_key_title,
                        Text2 = KeyInfoDisplay,
                        Text2Highlights = KeyInfoDisplay.Contains(Strings.key_info_link) ? new List<string> { Strings.key_info_link } : null,
                    });
                }

                // Owners see the service contract row, and other users see the owner's name in a
                // contact row instead.
                if (CurrentUserIsOwner)
                {
                    items.Add(new ListItemText2
                    {
                        Tag = ItemTagContract,
                        Text1 = Strings.vehicle_details_service_contract_title,
                        Text2 = ServiceContractInfo,
                    });
                }
                else
                {
                    items.Add(new ListItemText2
                    {
                        Tag = ItemTagContact,
                        Text1 = Strings.vehicle_details_contact_owner_title,
                        Text2 = OwnerName,
                    });
                }
            }

            // Assigning the finished list once means the view only ever receives a complete set of
            // rows.
            Items = items;
        }
    }
}
