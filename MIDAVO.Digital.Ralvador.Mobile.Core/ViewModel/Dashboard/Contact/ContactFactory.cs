/*
 * Builds the contact models for the contact dialog from owner, car, driver and configuration data.
 * Each method returns null when its required input is missing, so callers must check the result,
 * as CarDetailsViewModel does before it creates a ContactManager.
 */
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Contact
{
    public static class ContactFactory
    {
        #region Internals

        /// <summary>
        /// The owner is only checked for null; the model is built from car fields alone and offers
        /// no contact options.
        /// </summary>
        internal static ContactModel Create(CarOwner owner, CarModel car)
        {
            ContactModelCar result = null;

            if (owner != null && car != null)
            {
                result = new(car.Name, car.BrandModel(), car.LicensePlate, car.ImageUrl);
            }

            return result;
        }

        internal static ContactModel Create(CarOwner owner)
        {
            ContactModelOwner result = null;

            if (owner != null)
            {
                string imageUrl = owner.ImageUrl;

                string title = Strings.vehicle_details_contact_owner_button;
                string subTitle = owner.Name();
                string email = owner.Emailaddress;
                string phone = owner.PhoneNumber;

                // An owner without a vendor name gets the default constructor with email, phone,
                // SMS and WhatsApp; a vendor owner gets only email and phone.
                if (string.IsNullOrEmpty(owner.VendorName))
                {
                    result = new(title, subTitle, imageUrl, email, phone);
                }
                else
                {
                    result = new(title, subTitle, imageUrl, email, phone, new[] { ContactOption.Email, ContactOption.Phone });

                }
            }

            return result;
        }

        /// <summary>
        /// Returns null unless an email or a phone number is given. The subtitle joins the names
        /// with a space, so two empty names give " ".
        /// </summary>
        public static ContactModel CreateDriverContact(string firstName, string lastName, string imageUrl, string email, string phone)
        {
            ContactModelDriver result = null;

            if (!string.IsNullOrEmpty(email) || !string.IsNullOrEmpty(phone))
            {
                string title = Strings.ContactDriver;
                string subTitle = $"{firstName} {lastName}";

                result = new(title, subTitle, imageUrl, email, phone);
            }

            return result;
        }

        /// <summary>
        /// The subtitle is a fixed literal and the image is empty. Email and phone come from the
        /// configuration.
        /// </summary>
        internal static ContactModel Create(DynamicConfigModel config)
        {
            ContactModelSupport result = null;

            if (config != null)
            {
                string title = Strings.ContactSupport;
                string subTitle = "ralvador";

                string imageUrl = string.Empty;
                string email = config.SupportEmail;
                string phone = config.SupportPhone;

                result = new(title, subTitle, imageUrl, email, phone);
            }

            return result;
        }

        #endregion
    }
}
