/*
 * Offers the contact actions for a list of contacts on an action sheet and launches the one
 * chosen. ContactAsync takes Current and lists only the channels that the contact and the device
 * support. It shows the sheet and hands the choice to the phone dialer, email, SMS, or a WhatsApp
 * link opened through the URL service. Each action that runs records an analytics event that names
 * the contact as support or owner.
 */
using PhoneNumbers;
using Plugin.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using PhoneNumber = PhoneNumbers.PhoneNumber;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Contact
{
    public class ContactManager
    {
        #region Constants and Readonly

        private readonly IAnalyticsService _analyticsService;

        private readonly List<ContactModel> _contacts;
        private readonly IDialogs _dialogs;
        private readonly IUrlService _urlService;
        /// <summary>
        /// Never changed, so Current is always the first contact.
        /// </summary>
        private readonly int _index = 0;
        #endregion

        #region Constructor

        public ContactManager(
            List<ContactModel> contacts, 
            IUrlService urlService, 
            IDialogs dialogs,
            IAnalyticsService analyticsService)
        {
            _urlService = urlService;
            _dialogs = dialogs;
            _analyticsService = analyticsService;

            // A null list becomes empty, so Current returns null and ContactAsync does nothing.
            _contacts = contacts ?? new List<ContactModel>();
        }

        #endregion

        #region Properties

        public ContactModel Current
        {
            get
            {
                ContactModel result = null;
                if (_contacts != null && _contacts.Any())
                {
                    result = _contacts[_index];
                }
                return result;
            }
        }

        #endregion

        #region Async

        public async Task ContactAsync()
        {
            var currentContact = Current;
            if (currentContact != null)
            {
                // The loading indicator stays up through the 250 ms delay and the capability
                // checks, and is hidden before the sheet opens.
                _dialogs.ShowLoading();
                await Task.Delay(TimeSpan.FromMilliseconds(250));

                string email = currentContact.Email;
                string phone = currentContact.Phone;

                string title = currentContact.Title; 

                string option1 = Strings.PhoneAction;
                string option2 = Strings.EmailAction;
                string option3 = Strings.MessageAction;
                string option4 = Strings.WhatsApp;

                // The sheet lists the options in this order: email, phone, SMS, then WhatsApp,
                // whatever the option1 to option4 numbering.
                List<string> options = new();

                if (currentContact.Supported(ContactOption.Email))
                {
                    options.Add(option2);
                }
                if (currentContact.Supported(ContactOption.Phone))
                {
                    options.Add(option1);
                }
                if (currentContact.Supported(ContactOption.Sms))
                {
                    options.Add(option3);
                }

                string whatsAppUrl = string.Empty;
                // WhatsApp is offered only when the phone number yields a link and the URL service
                // reports it can open that link. The link is kept for dispatch.
                if (currentContact.Supported(ContactOption.WhatsApp))
                {
                    whatsAppUrl = CreateWhatsAppUrl(phone);
                    if (!string.IsNullOrEmpty(whatsAppUrl))
                    {
                        if (_urlService.CanOpen(whatsAppUrl))
                        {
                            options.Add(option4);
                        }
                    }
                }

                _dialogs.HideLoading();

                // With no options, no sheet is shown and the method ends.
                if (options.Any())
                {
                    string selection = await _dialogs.ActionSheetAsync(title, Strings.Cancel, options.ToArray());

                    // The choice is matched against the localized labels by string comparison.
                    // Cancel, or any text that matches no label, leads to no action.
                    if (string.Equals(option1, selection))
                    {
                        MakePhoneCall(phone);
                    }
                    else if (string.Equals(option2, selection))
                    {
                        SendEmail(email);
                    }
                    else if (string.Equals(option3, selection))
                    {
                        SendMessage(phone);
                    }
                    else if (string.Equals(option4, selection))
                    {
                        SendWhatsApp(whatsAppUrl);
                    }
                }
            }
        }

        #endregion

        #region Internals

        /// <summary>
        /// The event is tracked only when the dialer is available. Driver and car contacts log
        /// nothing, since only the support and owner classes are checked. The email and SMS methods
        /// below follow the same pattern.
        /// </summary>
        private void MakePhoneCall(string phone)
        {
            var phoneCallTask = CrossMessaging.Current.PhoneDialer;
            if (phoneCallTask.CanMakePhoneCall)
            {
                phoneCallTask.MakePhoneCall(phone);

                if (Current is ContactModelSupport)
                {
                    _analyticsService.TrackEventAction("Contact", "Support by Phone");
                }
                else if (Current is ContactModelOwner)
                {
                    _analyticsService.TrackEventAction("Contact", "Owner by Phone");
                }
            }
        }

        private void SendEmail(string email)
        {
            var emailTask = CrossMessaging.Current.EmailMessenger;
            if (emailTask.CanSendEmail)
            {
                emailTask.SendEmail(email);

                if (Current is ContactModelSupport)
                {
                    _analyticsService.TrackEventAction("Contact", "Support by Email");
                }
                else if (Current is ContactModelOwner)
                {
                    _analyticsService.TrackEventAction("Contact", "Owner by Email");
                }
            }
        }

        private void SendMessage(string phone)
        {
            var smsTask = CrossMessaging.Current.SmsMessenger;
            if (smsTask.CanSendSms)
            {
                smsTask.SendSms(phone);

                if (Current is ContactModelSupport)
                {
                    _analyticsService.TrackEventAction("Contact", "Support by SMS");
                }
                else if (Current is ContactModelOwner)
                {
                    _analyticsService.TrackEventAction("Contact", "Owner by SMS");
                }
            }
        }

        /// <summary>
        /// No capability check is made here; ContactAsync already checked CanOpen before it offered
        /// this option.
        /// </summary>
        private void SendWhatsApp(string url)
        {
            _urlService.Open(url);

            if (Current is ContactModelSupport)
            {
                _analyticsService.TrackEventAction("Contact", "Support by WhatsApp");
            }
            else if (Current is ContactModelOwner)
            {
                _analyticsService.TrackEventAction("Contact", "Owner by WhatsApp");
            }
        }

        private string CreateWhatsAppUrl(string phone)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(phone))
            {
                try
                {
                    var phoneNumber = PhoneNumberUtil.GetInstance().Parse(phone, "DE");
                    string s = string.Format("{0}{1}", phoneNumber.CountryCode, phoneNumber.NationalNumber);
                    result = $"https://wa.me/{s}";
                }
                catch (Exception) { }
            }
            return result;
        }

        #endregion
    }
}
