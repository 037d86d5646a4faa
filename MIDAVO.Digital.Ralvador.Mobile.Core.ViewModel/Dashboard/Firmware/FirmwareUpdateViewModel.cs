/*
 * Shows the key box's installed firmware, decides whether a newer version applies, and installs it
 * on request. OnViewAppearingAsync loads the backend firmware list into FirmwareInfos and filters
 * it by box ID. It then calls CheckFirmwareUpdateAsync, which reads the version from the box, sets
 * InstalledFirmwareVersion, SelectedFirmware and Status, and reports the version to the car
 * service. InstallFirmwareAsync works from SelectedFirmware: it confirms with the user, downloads
 * and uploads the package, then rereads and reports the new version. Status drives StatusText,
 * while ErrorText carries download and install failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Acr.UserDialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommonServiceLocator;
using Newtonsoft.Json.Linq;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Firmware;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Backend;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Firmware
{
    public partial class FirmwareUpdateViewModel : Ralvador.Mobile.Core.ViewModel.ViewModel
    {
        /// <summary>
        /// Target version codes. An installed code below 30 is compared with LatestFw2x; any other
        /// code is compared with LatestFw3x.
        /// </summary>
        private const int LatestFw2x = 23;
        private const int LatestFw3x = 35;
        
        /// <summary>
        /// Undefined and ErrorBoxFirmwareReadFailed produce an empty StatusText, because the switch
        /// below has no case for them.
        /// </summary>
        public enum FirmwareUpdateStatus
        {
            Undefined,
            CheckingFwUpdateInProgress,
            CheckingFwUpdateResultUpToDate,
            CheckingFwUpdateResultUpdateAvailable,
            ErrorBoxNotInReach,
            ErrorBoxFirmwareReadFailed
        }

        #region services

        private readonly ICarService _carService;
        private readonly IFirmwareService _firmwareService;
        private readonly IDialogs _dialogs;
        private readonly IKeyBoxService _keyBoxService;
        private readonly ISessionService _sessionService = null;

        private List<FirmwareInfoModel> _firmwareInfos;

        #endregion

        /// <summary>
        /// Box IDs collected in _selrozoCaseDevices. For these boxes the firmware list keeps codes
        /// 18 and 19 and the selection UI is shown.
        /// </summary>
        private const string SelrozoBox1 = "C3-02-F1-1D";
        private const string SelrozoBox2 = "C3-BB-56-E4";

        private bool _showFirmwareSelection = false;

        public FirmwareUpdateViewModel(
            ISessionService sessionService, 
            IKeyBoxService keyBoxService,
            ICarService carService,
            IFirmwareService firmwareService,
            IDialogs dialogs)
        {
            _sessionService = sessionService;
            _keyBoxService = keyBoxService;
            _carService = carService;
            _firmwareService = firmwareService;
            _dialogs = dialogs;
            _firmwareInfos = new List<FirmwareInfoModel>();
        }

        #region localizable strings

        public string LocCheckingFwUpdateInProgress => Strings.FwCheckingFwUpdateInProgress;
        public string LocCheckingFwUpdateResultUpToDate => Strings.FwCheckingFwUpdateResultUpToDate;
        public string LocCheckingFwUpdateResultUpdateAvailable => Strings.FwCheckingFwUpdateResultUpdateAvailable;
        public string LocErrorBoxNotInReach => Strings.FwErrorBoxNotInReach;
        
        public string LocErrorBoxFirmwareReadFailed => Strings.FwErrorBoxFirmwareReadFailed;
        public string LocErrorFirmwareDownloadConnectivity => Strings.FwErrorFirmwareDownloadConnectivity;
        public string LocErrorFirmwareDownloadAuth => Strings.FwErrorFirmwareDownloadAuth;
        public string LocErrorFirmwareDownloadGeneric => Strings.FwErrorFirmwareDownloadGeneric;
        public string LocProgressFirmwareDownload => Strings.FwProgressFirmwareDownload;
        public string LocProgressFirmwareUpload => Strings.FwProgressFirmwareUpload;
        public string LocFirmwareInstallationSuccess => Strings.FwFirmwareInstallationSuccess;
        public string LocFirmwareInstallationFailed => Strings.FwFirmwareInstallationFailed;
        /// <summary>
        /// These two are fields, assigned once when the instance is built, unlike the properties
        /// above, which read Strings on every access.
        /// </summary>
        public string LocConfirmationDialogTitle = Strings.FwConfirmationDialogTitle;
        public string LocConfirmationDialogMessage = Strings.FwConfirmationDialogMessage;
        
        public string LocFwInstalledVersion => Strings.FwInstalledVersion;

        public string LocFwLatestVersion => Strings.FwLatestVersion;
        
        public string LocFwButtonInstallFirmware => Strings.FwButtonInstallFirmware;
        
        public string LocFwUpdateHint => Strings.FwUpdateHint;

        public string LocFwAvailableFirmwareVersions => Strings.FwAvailableFirmwareVersions;
        
        public string LocFwChooseFirmware => Strings.FwChooseFirmware;

        #endregion

        #region methods for displaying Status

        /// <summary>
        /// Changing Status also raises a change for StatusText, so bound text refreshes with it.
        /// </summary>
        [ObservableProperty] [NotifyPropertyChangedFor(nameof(StatusText))]
        FirmwareUpdateStatus _status = FirmwareUpdateStatus.Undefined;

        public string StatusText
        {
            get
            {
                var statusText = string.Empty;
                switch (Status)
                {
                    case FirmwareUpdateStatus.CheckingFwUpdateInProgress:
                        statusText = LocCheckingFwUpdateInProgress;
                        break;
                    case FirmwareUpdateStatus.CheckingFwUpdateResultUpToDate:
                        statusText = LocCheckingFwUpdateResultUpToDate;
                        break;
                    case FirmwareUpdateStatus.CheckingFwUpdateResultUpdateAvailable:
                        // SelectedFirmware changes do not notify StatusText, so
                        // CheckFirmwareUpdateAsync sets SelectedFirmware before Status to make
                        // this read see the new selection.
                        if (SelectedFirmware != null)
                            statusText = LocCheckingFwUpdateResultUpdateAvailable + " " + SelectedFirmware.Display + ".";
                        else
                            statusText = LocCheckingFwUpdateResultUpdateAvailable;
                        break;
                    case FirmwareUpdateStatus.ErrorBoxNotInReach:
                        statusText = LocErrorBoxNotInReach;
                        break;
                }
                return statusText;
            }
        }

        [ObservableProperty]
        string _installedFirmwareVersion;

        [ObservableProperty]
        FirmwareInfoModel _selectedFirmware;
        
        public List<FirmwareInfoModel> FirmwareInfos {
            // A null backing list yields a fresh empty list on each read, without storing it.
            get => _firmwareInfos ?? new List<FirmwareInfoModel>();
            set {
                _firmwareInfos = value;
                OnPropertyChanged(nameof(FirmwareInfos));
            }
        }
        
        public bool ShowFirmwareSelection
        {
            get => _showFirmwareSelection;
            set
            {
                _showFirmwareSelection = value; 
                OnPropertyChanged(nameof(ShowFirmwareSelection));
            }
        }
        
        [ObservableProperty]
        string _errorText;

        private bool _firmwareUpdateInProgress = false;
        
        [RelayCommand]
        public async Task InstallFirmwareAsync()
        {
            // Guards against overlapping installs from repeated command taps. Every path that
            // completes normally clears the flag, including cancellation at the confirm dialog.
            if (_firmwareUpdateInProgress) return;
            _firmwareUpdateInProgress = true;

            //make a pop up to confirm the firmware installation
            var result = await _dialogs.ConfirmAsync(LocConfirmationDialogTitle, LocConfirmationDialogMessage,
                MIDAVO.Digital.Mobile.Core.Localization.Resx.Strings.Yes, MIDAVO.Digital.Mobile.Core.Localization.Resx.Strings.No);
            if (!result)
            {
                _firmwareUpdateInProgress = false;
                return;
            }
            
            // Clears the error from an earlier attempt once the user has confirmed.
            ErrorText = string.Empty;

            object firmwarePackage = null;
            // SelectedFirmware is null when the catalogue lacked the target version or no update
            // was found; that case shows the connectivity error and skips installing.
            if (SelectedFirmware != null)
            {
                _dialogs.ShowLoading(LocProgressFirmwareDownload);
                var fwPackageResult = await _keyBoxService.DownloadFirmwareAsync(BoxId, SelectedFirmware.Id);
                if (fwPackageResult?.Model != null)
                {
                    firmwarePackage = fwPackageResult.Model;
                }
                else
                {
                    // The download message is classified by text. One containing "response: 401"
                    // or "invalid bearer token" shows the auth error; anything else, including a
                    // null result, shows the generic error.
                    if (!string.IsNullOrEmpty(fwPackageResult?.Message) && (fwPackageResult.Message.Contains("response: 401") ||
                                               fwPackageResult.Message.Contains("invalid bearer token")))
                        ErrorText = LocErrorFirmwareDownloadAuth;
                    else
                        ErrorText = LocErrorFirmwareDownloadGeneric;
                }
                // Runs after both the success and the failure branch, so the loading dialog never
                // outlives the download.
                _dialogs.HideLoading();
            }
            else
            {
                ErrorText = LocErrorFirmwareDownloadConnectivity;
            }
            if (firmwarePackage != null)
            {
                var firmwareUploadProgressDialog =
                    UserDialogs.Instance.Progress(LocProgressFirmwareUpload);
                // The progress callback writes each percentage into the upload dialog while the
                // package is sent to the box.
                var installFirmwareResult = await _keyBoxService.InstallFirmwareAsync(BoxId, firmwarePackage, percentComplete => firmwareUploadProgressDialog.PercentComplete = percentComplete);
                firmwareUploadProgressDialog.Hide();

                if (installFirmwareResult.Model)
                {
                    try
                    {
                        // Rereads the version from the box after install so the UI and backend
                        // show what actually got installed. Any exception in this block, including
                        // a non-numeric version in int.Parse, is swallowed, and then no success
                        // alert appears.
                        ServiceResult<string> fwReadResult = await _keyBoxService.FirmwareObservable(BoxId).ToTask();
                        if (!string.IsNullOrEmpty(fwReadResult.Model))
                        {
                            // Shows the catalogue's display text when the code is known, and
                            // otherwise the raw version string.
                            var fi = FirmwareInfos?.FirstOrDefault(x => x.VersionCode == int.Parse(fwReadResult.Model));
                            if (fi != null)
                            {
                                InstalledFirmwareVersion = fi.Display;
                            }
                           else
                            {
                                InstalledFirmwareVersion = fwReadResult.Model;
                            }
                            var fwSendResult = await _carService.SendFirmwareVersion(_sessionService.Session.CurrentCar.Id,
                                fwReadResult.Model);
                            // The success alert and car refresh happen only when the backend
                            // accepted the new version.
                            if (fwSendResult.Model)
                            {
                                await _dialogs.AlertAsync(null, LocFirmwareInstallationSuccess);
                                var carId = _sessionService.Session.CurrentCar.Id;
                                await _sessionService.RefreshCarAndEvent(carId);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    ErrorText = LocFirmwareInstallationFailed;
                }
            }
            _firmwareUpdateInProgress = false;
        }

        private readonly List<string> _selrozoCaseDevices = new List<string>() { SelrozoBox1, SelrozoBox2 };
        
        #endregion

        public override async Task OnViewAppearingAsync()
        {
            // If the catalogue request returns no model, FirmwareInfos keeps its previous value
            // (initially empty) and the box check still runs.
            var firmwaresResult = await _firmwareService.GetFirmwares();
            if (firmwaresResult.Model != null)
            {
                var data = firmwaresResult.Model;
                FirmwareInfos = data.Select(x =>
                {
                    var fi = new FirmwareInfoModel(x.Id, x.VersionCode, x.ReleaseDate);
                    // For example, VersionCode 23 with ReleaseNotes "fix" shows as "Version 23
                    // (fix)"; empty notes give "Version 23".
                    if (!string.IsNullOrEmpty(x.ReleaseNotes))
                        fi.Display = $"Version {x.VersionCode} ({x.ReleaseNotes})";
                    else
                        fi.Display = $"Version {x.VersionCode}";

                    return fi;
                }).ToList();

                if (!_selrozoCaseDevices.Contains(BoxId))
                {
                    // Boxes outside the listed IDs never see codes 18 and 19 and get no manual
                    // choice. SelectedFirmware is then set only by CheckFirmwareUpdateAsync.
                    FirmwareInfos = FirmwareInfos.Where((x) => x.VersionCode != 18 && x.VersionCode != 19).ToList();
                    ShowFirmwareSelection = false;
                }
                else
                {
                    ShowFirmwareSelection = true;
                }
            }
            
            await CheckFirmwareUpdateAsync();
        }

        /// <summary>
        /// Recomputed on every access from the session's current car; it is empty when there is no
        /// session or car.
        /// </summary>
        private string BoxId
        {
            get
            {
                string id = String.Empty;
                var currentCar = _sessionService?.Session?.CurrentCar;
                if (currentCar != null)
                {
                    id = currentCar.BoxId();
                }

                return id;
            }
        }

        private async Task CheckFirmwareUpdateAsync()
        {
            // Only a box in reach is read; otherwise Status becomes ErrorBoxNotInReach, which
            // StatusText shows.
            if (_keyBoxService.IsBoxInReach(BoxId))
            {
                ErrorText = string.Empty;
                Status = FirmwareUpdateStatus.CheckingFwUpdateInProgress;
                ServiceResult<string> readFirmwareResult = null;
                try
                {
                    // A failed read is swallowed, leaving readFirmwareResult null, which leads to
                    // ErrorBoxFirmwareReadFailed below.
                    readFirmwareResult = await _keyBoxService.FirmwareObservable(BoxId).ToTask();
                }
                catch (Exception){}

                if (readFirmwareResult != null && !string.IsNullOrEmpty(readFirmwareResult.Model))
                {
                    var installedVersionNumber = int.Parse(readFirmwareResult.Model);
                    var fi = FirmwareInfos?.FirstOrDefault(x => x.VersionCode == installedVersionNumber);
                    if (fi != null)
                    {
                        InstalledFirmwareVersion = fi.Display;
                    }
                    else
                    {
                        InstalledFirmwareVersion = readFirmwareResult.Model;   
                    }
                    
                    // Worked cases: installed 21 is below 30 and below 23, so the code-23 entry is
                    // selected and an update is offered. Installed 23 is up to date. Installed 33
                    // is compared with 35 and offered an update, and installed 40 is up to date.
                    if (installedVersionNumber < 30)
                    {
                        if (LatestFw2x > installedVersionNumber)
                        {
                            // FirstOrDefault gives null when the catalogue has no entry for the
                            // target code. StatusText then shows the bare update message, and
                            // InstallFirmwareAsync reports the connectivity error.
                            SelectedFirmware = _firmwareInfos?.FirstOrDefault(x => x.VersionCode == LatestFw2x);
                            Status = FirmwareUpdateStatus.CheckingFwUpdateResultUpdateAvailable;
                        }
                        else
                        {
                            Status = FirmwareUpdateStatus.CheckingFwUpdateResultUpToDate;
                        }
                    }
                    else
                    {
                        if (LatestFw3x > installedVersionNumber)
                        {
                            SelectedFirmware = _firmwareInfos?.FirstOrDefault(x => x.VersionCode == LatestFw3x);
                            Status = FirmwareUpdateStatus.CheckingFwUpdateResultUpdateAvailable;
                        }
                        else
                        {
                            Status = FirmwareUpdateStatus.CheckingFwUpdateResultUpToDate;
                        }
                    }


                    // Send the installed firmware version so the Dashboard can display properly
                    await _carService.SendFirmwareVersion(_sessionService.Session.CurrentCar.Id,
                        $"{installedVersionNumber}");
                }
                else
                {
                    Status = FirmwareUpdateStatus.ErrorBoxFirmwareReadFailed;
                }
            }
            else
            {
                Status = FirmwareUpdateStatus.ErrorBoxNotInReach;
            }
        }
    }
}
