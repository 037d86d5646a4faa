/*
 * Runs the onboarding screen: it builds the intro pages, sends the login and registration commands
 * to LoginViewModel, and reports screen views to analytics. From ViewAppeared until
 * ViewDisappeared it listens to the session's invitation stream. Each invitation is stored in
 * Invitation, which refreshes the derived invitation text properties. A message key is then pushed
 * through Notifier so the view can choose the car, account or generic onboarding content.
 * ViewAppeared and ViewDisappeared are expected to be called in pairs, because the subscription is
 * kept only in one field.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Auth;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding
{
    public partial class OnboardingViewModel : ViewModel
    {
        /// <summary>
        /// Each key is the class name and the field name joined by a dot, for example
        /// "OnboardingViewModel.MsgShowCarInvitation". Receivers of Notifier compare against these
        /// fields.
        /// </summary>
        public static readonly string MsgShowGenericOnboarding = $"{nameof(OnboardingViewModel)}.{nameof(MsgShowGenericOnboarding)}";
        public static readonly string MsgShowCarInvitation = $"{nameof(OnboardingViewModel)}.{nameof(MsgShowCarInvitation)}";
        public static readonly string MsgShowAccountInvitation = $"{nameof(OnboardingViewModel)}.{nameof(MsgShowAccountInvitation)}";

        readonly IAnalyticsService _analyticsService;
        readonly ISchedulerService _schedulerService;
        readonly ISessionService _sessionService;

        /// <summary>
        /// Holds the subscription created in ViewAppeared. It is null before the first appearance
        /// and again after ViewDisappeared.
        /// </summary>
        IDisposable? _invitationSubscription;
        /// <summary>
        /// The generated Invitation property raises change notifications for the listed read-only
        /// properties. They have no setters and are computed from Invitation, so bound views would
        /// not refresh without these attributes.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(InvitationText1))]
        [NotifyPropertyChangedFor(nameof(InvitationText2))]
        [NotifyPropertyChangedFor(nameof(InvitationText3))]
        [NotifyPropertyChangedFor(nameof(InvitationCarName))]
        [NotifyPropertyChangedFor(nameof(InvitationCarAssignment))]
        InvitationModel? _invitation;

        public OnboardingViewModel(
            ISessionService sessionService,
            ISchedulerService schedulerService,
            IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            _sessionService = sessionService;
            _schedulerService = schedulerService;

            // Pages holds only this one page. Title, SubTitle and Image are set to empty strings,
            // so only the title image and the info text carry content.
            var page1 = new OnboardingPageViewModel
            {
                Title = string.Empty,
                TitleImage = "ralvador_logo_white",
                SubTitle = string.Empty,
                Info = Strings.FlkyInfo,
                Image = string.Empty
            };

            Pages = new List<OnboardingPageViewModel>()
            {
                page1
            };
        }

        #region Commands

        [RelayCommand]
        public async Task LoginAsync()
        {
            // Both commands open the same LoginViewModel. Only this payload string differs, and it
            // tells the target whether to start in login or registration mode.
            await NavigationManager.NavigateToAsync<LoginViewModel>(payload: "login");
        }

        [RelayCommand]
        public async Task RegisterAsync()
        {
            await NavigationManager.NavigateToAsync<LoginViewModel>(payload: "registration");
        }

        #endregion

        #region UserInterface

        public string LocalizationLogin => Strings.Login;

        public string LocalizationRegister => Strings.RegisterNow;

        public string LocInvitationByOwnerText1 => Strings.InvitationByOwnerText1;

        public string LocInvitationByOwnerText2 => Strings.InvitationByOwnerText2;

        public string LocInvitationByManagerText1 => Strings.InvitationByManagerText1;

        public string LocInvitationByManagerText2 => Strings.InvitationByManagerText2;

        public string LocInvitationByManagerText3 => Strings.InvitationByManagerText3;

        public string InvitationText1
        {
            get
            {
                // The result is empty when there is no invitation, or when its type is neither Car
                // nor Account. The chosen localized text receives Sender in its {0} placeholder.
                string text = string.Empty;
                if (Invitation != null)
                {
                    if (Invitation.InvitationType == InvitationType.Car)
                    {
                        text = string.Format(LocInvitationByOwnerText1, Invitation.Sender);
                    }
                    else if (Invitation.InvitationType == InvitationType.Account)
                    {
                        text = string.Format(LocInvitationByManagerText1, Invitation.Sender);
                    }
                }
                return text;
            }
        }

        public string InvitationText2
        {
            get
            {
                // This uses the same branching as InvitationText1, but the second line of text has
                // no placeholder, so it is returned unformatted.
                string text = string.Empty;
                if (Invitation != null)
                {
                    if (Invitation.InvitationType == InvitationType.Car)
                    {
                        text = LocInvitationByOwnerText2;
                    }
                    else if (Invitation.InvitationType == InvitationType.Account)
                    {
                        text = LocInvitationByManagerText2;
                    }
                }
                return text;
            }
        }

        /// <summary>
        /// Unlike the other invitation texts, this one ignores Invitation and always returns the
        /// manager text.
        /// </summary>
        public string InvitationText3 => LocInvitationByManagerText3;

        public string InvitationCarName => Invitation?.CarName ?? string.Empty;

        public string InvitationCarAssignment
        {
            get
            {
                string text = string.Empty;
                // The property pattern continues only when Invitation and its CarAssignmentBegin
                // are both non-null. The value is then converted to local time and formatted as
                // the label, the culture's short date, " / ", and the short time.
                if (Invitation?.CarAssignmentBegin is { } assignmentBegin)
                {
                    var date = assignmentBegin.LocalDateTime;
                    text = string.Format("{0}: {1:d} / {2:t}", Strings.AssignmentBegin, date.Date, date);
                }
                return text;
            }
        }

        public List<OnboardingPageViewModel> Pages { get; }

        #endregion UserInterface

        #region SessionHelpers

        /// <summary>
        /// False when the service is null or it has no session. The null-conditional avoids an
        /// exception on a missing service.
        /// </summary>
        public bool IsUserLoggedIn => _sessionService?.Session != null;
        #endregion SessionHelpers

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            if (_sessionService != null)
            {
                // ObserveOn switches delivery to the main thread scheduler. Setting Invitation
                // raises PropertyChanged for bound controls, and Notifier messages reach the view,
                // so both must happen on the UI thread.
                _invitationSubscription = _sessionService.InvitationObservable
                    .ObserveOn(_schedulerService.MainThreadScheduler)
                    .Subscribe(invitation =>
                    {
                        Invitation = invitation;

                        // Mapping: Car sends the car key, Account sends the account key, and
                        // ByCrmUser, Undefined or a null invitation send the generic key. Any
                        // other type stores the invitation but sends no message.
                        if (Invitation != null)
                        {
                            if (Invitation.InvitationType == InvitationType.Car)
                            {
                                Notifier.OnNext(MsgShowCarInvitation);
                            }
                            else if (Invitation.InvitationType == InvitationType.Account)
                            {
                                Notifier.OnNext(MsgShowAccountInvitation);
                            }
                            else if(invitation.InvitationType == InvitationType.ByCrmUser)
                            {
                                Notifier.OnNext(MsgShowGenericOnboarding);
                            }
                            else if(invitation.InvitationType == InvitationType.Undefined)
                            {
                                Notifier.OnNext(MsgShowGenericOnboarding);
                            }                            
                        }
                        else
                        {
                            Notifier.OnNext(MsgShowGenericOnboarding);
                        }
                    });
            }
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();

            // The field is set to null in finally, so it is cleared even if Dispose throws. A
            // later ViewAppeared then starts from an empty state.
            if (_invitationSubscription != null)
            {
                try
                {
                    _invitationSubscription.Dispose();
                }
                finally
                {
                    _invitationSubscription = null;
                }
            }
        }

        public void TrackCurrentSlide(int slideIndex)
        {
            // Zero-based indexes 0 to 3 are reported as "Slide 1" to "Slide 4". Any other index,
            // including negative ones, records nothing.
            switch (slideIndex)
            {
                case 0: _analyticsService.TrackEventPageView("Onboarding", "Slide 1"); break;
                case 1: _analyticsService.TrackEventPageView("Onboarding", "Slide 2"); break;
                case 2: _analyticsService.TrackEventPageView("Onboarding", "Slide 3"); break;
                case 3: _analyticsService.TrackEventPageView("Onboarding", "Slide 4"); break;
            }
        }

        /// <summary>
        /// This and TrackAccountInvitation record page views in the same "Onboarding" category as
        /// the slides, so the invitation screens appear beside the slide views in analytics.
        /// </summary>
        public void TrackCarInvitation()
        {
            _analyticsService.TrackEventPageView("Onboarding", "Car Invitation");
        }

        public void TrackAccountInvitation()
        {
            _analyticsService.TrackEventPageView("Onboarding", "Account Invitation");
        }
    }
}
