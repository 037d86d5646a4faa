/*
 * Edits the name, license plate and image of one car. Initialize must be called with the car
 * before saving, because it sets the car id and the fields used by Save. PhotoAsync puts a picked
 * image path into CarImage, and the CarImage setter pushes notifications through Notifier. Save
 * checks the inputs, sends the update with the image bytes, refreshes the session's car list on
 * success and pops the page. Error messages are shown as toasts with a Support action.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile
{
    public partial class EditCarViewModel : ViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ICarService _carService;
        private readonly IDialogs _dialogs;
        private readonly ISessionService _sessionService;
        /// <summary>
        /// Set only by Initialize; if Save ran before it, the id would be 0.
        /// </summary>
        private int _carId;

        /// <summary>
        /// Holds the model's image URL after Initialize, or a local path after a pick;
        /// PhotoPicker.BytesFromImage turns it into bytes at save time.
        /// </summary>
        private string _carImage = string.Empty;

        [ObservableProperty]
        private string _carName = string.Empty;

        [ObservableProperty]
        private string _licensePlate = string.Empty;

        public EditCarViewModel(ISessionService sessionService, ICarService carService, IDialogs dialogs,
            IAnalyticsService analyticsService)
        {
            _sessionService = sessionService;
            _carService = carService;
            _dialogs = dialogs;
            _analyticsService = analyticsService;
        }

        public CarModel CarModel { get; private set; }

        public string BoxId { get; private set; } = string.Empty;

        public string ContractPeriod { get; private set; } = string.Empty;

        public int MaxLengthCarName => Constants.MaxLengthCarName;

        public int MaxLengthLicensePlate => Constants.MaxLengthLicensePlate;

        public string LocalizationCarCaption => Strings.Vehicle;

        public string LocalizationDataCaption => Strings.Data;

        public string LocalizationSaveChanges => Strings.SaveChanges;

        public string LocalizationLicensePlateHint => Strings.LicensePlate;

        public string LocalizationCarNameHint => Strings.CarName;

        /// <summary>
        /// Written out by hand, not generated, so that on a real (ordinal) change it also sends
        /// MsgUpdateImage and then StateIdle through Notifier.
        /// </summary>
        public string CarImage
        {
            get => _carImage;
            set
            {
                if (!string.Equals(_carImage, value))
                {
                    _carImage = value;
                    OnPropertyChanged(nameof(CarImage));

                    Notifier.OnNext(MsgUpdateImage);
                    Notifier.OnNext(StateIdle);
                }
            }
        }

        public void Initialize(CarModel carModel)
        {
            CarModel = carModel;
            _carId = carModel.Id;
            CarName = carModel.Name;
            // Goes through the setter, so Initialize also raises MsgUpdateImage unless the URL
            // equals the current value, for example an empty URL on first use.
            CarImage = carModel.SmallImageUrl;
            LicensePlate = carModel.LicensePlate;
            // Produces "<BoxId label>: <value>".
            BoxId = Strings.BoxId + ": " + carModel.BoxId();

            // Cleared first so a repeated Initialize, or a formatting failure below, leaves no
            // stale text.
            ContractPeriod = string.Empty;
            // Three cases: no contract gives the unlimited text; a contract with an end date gives
            // the cancelled text, with the contract as {0} and the date in the current culture's
            // short date format ("d") as {1}; a contract without an end date gives the valid text.
            if (string.IsNullOrEmpty(carModel.ServiceContract))
            {
                ContractPeriod = Strings.ServiceContractInfoUnlimited;
            }
            else
            {
                if (carModel.ServiceEndDate != null)
                {
                    // If formatting throws, ContractPeriod stays empty.
                    try
                    {
                        ContractPeriod = string.Format(Strings.ServiceContractInfoCancelled,
                            carModel.ServiceContract, $"{carModel.ServiceEndDate:d}");
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    ContractPeriod = string.Format(Strings.ServiceContractInfoValid, carModel.ServiceContract);
                }
            }
        }

        [RelayCommand]
        public async Task SaveAsync()
        {
            await Save();
        }

        [RelayCommand]
        public async Task PhotoAsync()
        {
            try
            {
                var path = await PhotoPicker.Pick(false);
                // A null path means nothing was picked, so the current image is kept; exceptions
                // from the picker are ignored in the same way.
                if (path != null)
                {
                    CarImage = path;
                }
            }
            catch (System.Exception)
            {
            }
        }

        private async Task Save()
        {
            // The name is checked before the plate, and only the first failure shows a toast.
            if (string.IsNullOrEmpty(CarName))
            {
                _dialogs.Toast(Strings.AddBoxPage2Msg1);
                return;
            }

            if (string.IsNullOrEmpty(LicensePlate))
            {
                _dialogs.Toast(Strings.AddBoxPage3Msg1);
                return;
            }

            try
            {
                // Without a session user nothing is saved and no message is shown.
                var user = _sessionService?.Session?.User;
                if (user != null)
                {
                    _dialogs.ShowLoading();
                    var imageBytes = PhotoPicker.BytesFromImage(CarImage);
                    // The image bytes are sent on every save, even if the image has not changed.
                    var sRes = await _carService.UpdateCar(user.AzureId, _carId, CarName, LicensePlate, imageBytes);
                    if (sRes.Model)
                    {
                        // The cars are refreshed only on success, while the loading indicator is
                        // still visible.
                        await _sessionService.UpdateCarsAsync(false);
                    }

                    _dialogs.HideLoading();

                    if (!sRes.Model)
                    {
                        var msg = sRes.Message;
                        if (string.IsNullOrEmpty(msg))
                        {
                            // Fallback text used when the backend gives no message.
                            msg = "Failed to update car information";
                        }
                        Toast(msg, true);
                    }
                    else
                    {
                        // The page closes only when the update succeeded.
                        await NavigationManager.PopAsync();
                    }
                }
            }
            catch (System.Exception)
            {
                // Catches failures from any step, including the car refresh and PopAsync, and
                // shows one generic toast with Support.
                Toast("Failed to update car information", true);
            }
            finally
            {
                // Runs on every path, including the ones where ShowLoading was never called.
                _dialogs.HideLoading();
            }
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            _analyticsService.TrackEventPageView("Car Profile", "Edit Car Profile");
        }

        /// <summary>
        /// Key value "EditCarViewModel.MsgUpdateImage".
        /// </summary>
        public static readonly string MsgUpdateImage = $"{nameof(EditCarViewModel)}.{nameof(MsgUpdateImage)}";
    }
}
