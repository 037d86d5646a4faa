/*
 * Lets the user pick one of four feedback categories from an action sheet and opens the platform
 * email composer with that category's localized subject and body. The subject gets a version tag
 * with the app version, build platform and OS version. Cancelling, or any answer that matches no
 * category, leaves the email null, so nothing is sent. The nested Email class carries the message,
 * with a fixed single recipient and no CC, BCC or attachments.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommonServiceLocator;
using Plugin.Messaging;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Build;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel
{
    public class FeedbackManager
    {
        private readonly IDialogs _dialogs;

        public FeedbackManager(IDialogs dialogs)
        {
            _dialogs = dialogs;
        }

        public async Task SendFeedbackAsync()
        {
            var feedbackTypeLike = Strings.feedback_type_like;
            var feedbackTypeDislike = Strings.feedback_type_dislike;
            var feedbackTypeSuggestion = Strings.feedback_type_suggestion;
            var feedbackTypeErrorReport = Strings.feedback_type_error_report;
            // The action sheet shows the options in this order, and the same string instances are
            // compared against the answer below, so each label must differ from the others and
            // from the cancel text.
            var options = new List<string> { feedbackTypeLike, feedbackTypeDislike, feedbackTypeSuggestion, feedbackTypeErrorReport };

            // Resolves to the text of the tapped button; any value other than the four labels
            // matches no branch.
            var selection = await _dialogs.ActionSheetAsync(Strings.feedback_dlg_title, Strings.Cancel, options.ToArray());

            // Stays null unless a category matched, which gates the send step.
            Email email = null;

            var device = ServiceLocator.Current.GetInstance<IDevice>();
            var buildInfo = ServiceLocator.Current.GetInstance<IBuildInfoService>().BuildInfo;
            // Subject suffix such as "ralvador v1.2.0 (Android 13)", built from app version, build
            // platform and OS version.
            var version = $"ralvador v{device.VersionNumber} ({buildInfo.Platform} {DeviceInfo.VersionString})";
            
            // Ordinal comparison of the label text; for example, tapping the third option builds
            // "<suggestion title> ralvador v… (…)" with the suggestion body.
            if (string.Equals(selection, feedbackTypeLike))
            {
                var subject = Strings.feedback_email_title_like + " " + version;
                email = new Email(subject, Strings.feedback_email_body_like);
            }
            else if (string.Equals(selection, feedbackTypeDislike))
            {
                var subject = Strings.feedback_email_title_dislike + " " + version;
                email = new Email(subject, Strings.feedback_email_body_dislike);
            }
            else if (string.Equals(selection, feedbackTypeSuggestion))
            {
                var subject = Strings.feedback_email_title_suggestion + " " + version;
                email = new Email(subject, Strings.feedback_email_body_suggestion);
            }
            else if (string.Equals(selection, feedbackTypeErrorReport))
            {
                var subject = Strings.feedback_email_title_error_report + " " + version;
                email = new Email(subject, Strings.feedback_email_body_error_report);
            }

            if (email != null)
            {
                var messenger = CrossMessaging.Current.EmailMessenger;
                // If the device cannot send email, the method returns without telling the user.
                if (messenger.CanSendEmail)
                {
                    // The Email constructor always puts exactly one address in Recipients, so
                    // First() cannot throw; any CC or BCC entries would not be passed to
                    // SendEmail.
                    var to = email.Recipients.First();
                    try
                    {
                        // Any exception from the messenger is caught and discarded, so the method
                        // always completes normally from here.
                        messenger.SendEmail(to, email.Subject, email.Message);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }


        /// <summary>
        /// Immutable IEmailMessage whose getters are fixed by the constructor; Recipients holds one
        /// fixed address, while RecipientsCc, RecipientsBcc and Attachments are null.
        /// </summary>
        public class Email : IEmailMessage
        {
            public Email(string subject, string message)
            {
                this.Recipients = new List<string> { "support@mailer.example" };
                this.RecipientsCc = null;
                this.RecipientsBcc = null;

                this.Subject = subject;
                this.Message = message;

                this.Attachments = null;
            }

            public string Message { get; }

            public List<IEmailAttachment> Attachments { get; }
            public List<string> Recipients { get; }
            public List<string> RecipientsBcc { get; }
            public List<string> RecipientsCc { get; }
            public string Subject { get; }
        }
    }
}
