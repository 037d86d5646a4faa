/*
 * Defines what a contact concerns and which channel reaches it: email, phone, SMS or WhatsApp.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Contact
{
    public enum ContactType
    {
        Car,
        CarEventLog,
        Owner,
        Support
    }

    public enum ContactOption
    {
        Email,
        Phone,
        Sms,
        WhatsApp
    }
}
