/*
 * Change-password screen that checks the current, new and confirmation fields in a fixed order and
 * shows a toast for the first one that fails. It then calls the user service with the session
 * user's id. On success it shows an alert and then publishes MsgPasswordChanged on Notifier. On
 * failure it maps two known backend codes to localized toasts and shows any other message with a
 * Support action. The CommunityToolkit generators turn the marked fields into bindable properties
 * and ChangePasswordAsync into ChangePasswordCommand.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile
{
    public partial class ChangePasswordViewModel : ViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IDialogs _dialogs;
        private readonly ISessionService _sessionService;
        private readonly IUserService _userService;

        [ObservableProperty]
        private string _newPassword;

        [ObservableProperty]
        private string _newPasswordConfirmation;

        [ObservableProperty]
        private string _password;

        public ChangePasswordViewModel(ISessionService sessionService, IUserService userService,
            IDialogs dialogs,
            IAnalyticsService analyticsService)
        {
            _sessionService = sessionService;
            _userService = userService;
            _dialogs = dialogs;
            _analyticsService = analyticsService;
        }

        public string LocPassword => Strings.Password;

        public string LocCurrentPassword => Strings.CurrentPassword;

        public string LocNewPassword => Strings.NewPassword;

        public string LocNewPasswordConfirmation => Strings.NewPasswordConfirmation;

        public string LocChangePassword => Strings.ChangePassword;

        public string LocPasswordChangedSuccess => Strings.PasswordChangedSuccess;

        public string LocValidationPassword => Strings.ValidationEnterPassword;

        public string LocValidationNewPassword => Strings.ValidationEnterNewPassword;

        public string LocValidationConfirmPassword => Strings.ValidationConfirmPassword;

        public string LocValidationNewPasswordMismatch => Strings.ValidationNewPasswordNoMatch;

        public string LocValidationPasswordStrength => Strings.ValidationPasswordStrength;

        public string LocErrorReenterCurrentPassword => Strings.ErrorReenterCurrentPassword;

        [RelayCommand]
        public async Task ChangePasswordAsync()
        {
            // empty check --> toast
            if (string.IsNullOrEmpty(Password))
            {
                _dialogs.Toast(LocValidationPassword);
                return;
            }

            if (string.IsNullOrEmpty(NewPassword))
            {
                _dialogs.Toast(LocValidationNewPassword);
                return;
            }

            if (string.IsNullOrEmpty(NewPasswordConfirmation))
            {
                _dialogs.Toast(LocValidationConfirmPassword);
                return;
            }

            // Ordinal, case-sensitive comparison; password strength is not checked locally and is
            // only reported back by the server as "passwordTooWeak".
            if (!string.Equals(NewPassword, NewPasswordConfirmation))
            {
                _dialogs.Toast(LocValidationNewPasswordMismatch);
                return;
            }

            // Without a session or user the command ends silently, with no toast.
            var user = _sessionService.Session?.User;
            if (user != null)
            {
                try
                {
                    _dialogs.ShowLoading();
                    var userId = user.Id;
                    var result = await _userService.ChangePassword(userId, Password, NewPassword);
                    // Model is the success flag; Message carries the backend's error code or text.
                    if (result.Model)
                    {
                        // The loading indicator is hidden before the alert so it does not cover
                        // it; the finally block hides it again.
                        _dialogs.HideLoading();
                        await _dialogs.AlertAsync(null, LocPasswordChangedSuccess);
                        // Published only after AlertAsync completes; subscribers recognise the
                        // event by the MsgPasswordChanged string.
                        Notifier.OnNext(MsgPasswordChanged);
                    }
                    else
                    {
                        _dialogs.HideLoading();
                        var msg = result.Message;
                        if ("passwordTooWeak".Equals(msg))
                        {
                            _dialogs.Toast(LocValidationPasswordStrength);
                        }
                        else if ("invalid_grant".Equals(msg))
                        {
                            _dialogs.Toast(LocErrorReenterCurrentPassword);
                        }
                        else if (!string.IsNullOrEmpty(msg))
                        {
                            // Uses the base Toast with withSupport set, so the toast offers a
                            // Support action.
                            Toast(msg, true);
                        }
                    }
                }
                finally
                {
                    // Also runs if ChangePassword throws; that exception is not caught here and
                    // reaches the command.
                    _dialogs.HideLoading();
                }
            }
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            _analyticsService.TrackEventPageView("User Profile", "Change Password");
        }

        /// <summary>
        /// Key value "ChangePasswordViewModel.MsgPasswordChanged".
        /// </summary>
        public static readonly string MsgPasswordChanged = $"{nameof(ChangePasswordViewModel)}.MsgPasswordChanged";
    }
}
