using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GalaSoft.MvvmLight.Helpers;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Profile
{
    /// <summary>
    /// Changes the user's password; closes once the password is changed.
    /// </summary>
    [Activity(Label = "ralvador", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangePasswordActivity : ViewModelActivity<ChangePasswordViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_change_password);

            FindViewById<Toolbar>(Resource.Id.toolbar).Title = ViewModel.LocPassword;

            var current = FindViewById<EditText>(Resource.Id.change_password_current);
            current.Hint = ViewModel.LocCurrentPassword;
            current.TextChanged += (sender, args) => ViewModel.Password = current.Text;

            var newPassword = FindViewById<EditText>(Resource.Id.change_password_new);
            newPassword.Hint = ViewModel.LocNewPassword;
            newPassword.TextChanged += (sender, args) => ViewModel.NewPassword = newPassword.Text;

            var confirmation = FindViewById<EditText>(Resource.Id.change_password_confirmation);
            confirmation.Hint = ViewModel.LocNewPasswordConfirmation;
            confirmation.TextChanged += (sender, args) => ViewModel.NewPasswordConfirmation = confirmation.Text;

            var button = FindViewById<Button>(Resource.Id.change_password_button);
            button.Text = ViewModel.LocChangePassword;
            button.SetCommand(ViewModel.ChangePasswordCommand);
        }

        protected override void OnMessage(string msg)
        {
            if (ChangePasswordViewModel.MsgPasswordChanged.Equals(msg))
            {
                Finish();
            }
        }
    }
}
