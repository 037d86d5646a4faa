using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using GalaSoft.MvvmLight.Helpers;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Onboarding
{
    /// <summary>
    /// Onboarding: the pages of OnboardingViewModel, or the pending invitation, with login and
    /// registration.
    /// </summary>
    [Activity(Label = "ralvador", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingActivity : ViewModelActivity<OnboardingViewModel>
    {
        private ViewPager _pager;
        private View _invitationFrame;
        private TextView _tvInvitation1;
        private TextView _tvInvitation2;
        private TextView _tvInvitation3;
        private TextView _tvInvitationCar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_onboarding);

            _pager = FindViewById<ViewPager>(Resource.Id.vp_onboarding);
            _pager.Adapter = new OnboardingPageAdapter(this, ViewModel.Pages);
            _pager.PageSelected += (sender, args) => ViewModel.TrackCurrentSlide(args.Position);

            _invitationFrame = FindViewById<View>(Resource.Id.onboarding_invitation_frame);
            _tvInvitation1 = FindViewById<TextView>(Resource.Id.tv_onboarding_invitation_text1);
            _tvInvitation2 = FindViewById<TextView>(Resource.Id.tv_onboarding_invitation_text2);
            _tvInvitation3 = FindViewById<TextView>(Resource.Id.tv_onboarding_invitation_text3);
            _tvInvitationCar = FindViewById<TextView>(Resource.Id.tv_onboarding_invitation_car);

            var login = FindViewById<Button>(Resource.Id.btn_onboarding_login);
            login.Text = ViewModel.LocalizationLogin;
            login.SetCommand(ViewModel.LoginCommand);

            var register = FindViewById<Button>(Resource.Id.btn_onboarding_register);
            register.Text = ViewModel.LocalizationRegister;
            register.SetCommand(ViewModel.RegisterCommand);
        }

        protected override void OnMessage(string msg)
        {
            var carInvitation = OnboardingViewModel.MsgShowCarInvitation.Equals(msg);
            var accountInvitation = OnboardingViewModel.MsgShowAccountInvitation.Equals(msg);
            if (carInvitation || accountInvitation || OnboardingViewModel.MsgShowGenericOnboarding.Equals(msg))
            {
                _pager.Visibility = carInvitation || accountInvitation ? ViewStates.Gone : ViewStates.Visible;
                _invitationFrame.Visibility = carInvitation || accountInvitation ? ViewStates.Visible : ViewStates.Gone;
                _tvInvitation1.Text = ViewModel.InvitationText1;
                _tvInvitation2.Text = ViewModel.InvitationText2;
                _tvInvitation3.Text = accountInvitation ? ViewModel.InvitationText3 : string.Empty;
                _tvInvitationCar.Text = carInvitation ? ViewModel.InvitationCarName + " " + ViewModel.InvitationCarAssignment : string.Empty;
                if (carInvitation) ViewModel.TrackCarInvitation();
                if (accountInvitation) ViewModel.TrackAccountInvitation();
            }
        }
    }
}
