/*
 * Defines immutable contact data for ContactManager. Each subclass fixes its ContactType and the
 * channels it offers. Supported combines two checks: the channel must be in the instance's option
 * list, and the contact data and the device must allow it. Car contacts have no options and no
 * email or phone, so they support no channel.
 */
using System.Linq;
using Plugin.Messaging;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Contact
{
    public abstract class ContactModel
    {
        /// <summary>
        /// Null means that no channel is supported.
        /// </summary>
        private readonly ContactOption[] _supportedOptions;

        protected ContactModel(ContactType contactType, string title, string subTitle, string imageUrl, string email, string phone, ContactOption[] supportedOptions)
        {
            _supportedOptions = supportedOptions;

            ContactType = contactType;
            Title = title;
            SubTitle = subTitle;
            ImageUrl = imageUrl;
            Email = email;
            Phone = phone;
        }

        public ContactType ContactType { get; }
        public string Title { get; }
        public string SubTitle { get; }
        public string ImageUrl { get; }
        public string Email { get; }
        public string Phone { get; }

        /// <summary>
        /// Example: an owner with a phone number but only Email and Phone listed returns false for
        /// Sms, because Sms is not in the list. A support contact with an empty Email returns false
        /// for Email, even though Email is listed. Phone and SMS also need the device capability
        /// from CrossMessaging. WhatsApp needs only a phone number; ContactManager checks the link
        /// separately.
        /// </summary>
        public bool Supported(ContactOption contactOption)
        {
            bool result = false;

            if (_supportedOptions != null)
            {
                if (_supportedOptions.Contains(contactOption))
                {
                    result = true;

                    switch (contactOption)
                    {
                        case ContactOption.Email:
                            result = !string.IsNullOrEmpty(this.Email);
                            break;
                        case ContactOption.Phone:
                            result = !string.IsNullOrEmpty(this.Phone) && CrossMessaging.Current.PhoneDialer.CanMakePhoneCall;
                            break;
                        case ContactOption.Sms:
                            result = !string.IsNullOrEmpty(this.Phone) && CrossMessaging.Current.SmsMessenger.CanSendSms;
                            break;
                        case ContactOption.WhatsApp:
                            result = !string.IsNullOrEmpty(this.Phone);
                            break;
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// A display-only card: empty title, email and phone, and null options.
    /// </summary>
    public class ContactModelCar : ContactModel
    {
        public ContactModelCar(string carName, string model, string licensePlate, string imageUrl) :
            base(ContactType.Car, string.Empty, carName, imageUrl, string.Empty, string.Empty, null)
        {
            Model = model;
            LicensePlate = licensePlate;
        }

        public string Model { get; }
        public string LicensePlate { get; }
    }

    public class ContactModelDriver : ContactModel
    {
        /// <summary>
        /// Uses ContactType.Owner, but it is a separate class, so ContactManager's analytics checks
        /// log no events for a driver.
        /// </summary>
        public ContactModelDriver(string title, string subTitle, string imageUrl, string email, string phone) :
            base(ContactType.Owner, title, subTitle, imageUrl, email, phone, new[] { ContactOption.Email, ContactOption.Phone, ContactOption.Sms, ContactOption.WhatsApp })
        {
        }
    }

    internal class ContactModelOwner : ContactModel
    {
        public ContactModelOwner(string title, string subTitle, string imageUrl, string email, string phone) :
            base(ContactType.Owner, title, subTitle, imageUrl, email, phone, new[] { ContactOption.Email, ContactOption.Phone, ContactOption.Sms, ContactOption.WhatsApp })
        {
        }

        public ContactModelOwner(string title, string subTitle, string imageUrl, string email, string phone, ContactOption[] supportedOptions) :
            base(ContactType.Owner, title, subTitle, imageUrl, email, phone, supportedOptions)
        {
        }
    }

    /// <summary>
    /// Support contacts offer only email and phone.
    /// </summary>
    internal class ContactModelSupport : ContactModel
    {
        public ContactModelSupport(string title, string subTitle, string imageUrl, string email, string phone) :
            base(ContactType.Support, title, subTitle, imageUrl, email, phone, new[] { ContactOption.Email, ContactOption.Phone })
        {
        }
    }
}
