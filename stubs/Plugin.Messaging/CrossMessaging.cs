// Stand-in of Plugin.Messaging for this machine: an e-mail, a phone call or an SMS the app starts
// is handed over as the composer or dialer would get it, recorded in the Xamarin.Essentials
// stand-in's LaunchLog, where a launcher can print it. The device can mail, call and text unless
// set otherwise. Only the members the app calls.
using System.Collections.Generic;
using Xamarin.Essentials;

namespace Plugin.Messaging
{
    public interface IEmailAttachment
    {
    }

    public interface IEmailMessage
    {
        string Message { get; }
        List<IEmailAttachment> Attachments { get; }
        List<string> Recipients { get; }
        List<string> RecipientsBcc { get; }
        List<string> RecipientsCc { get; }
        string Subject { get; }
    }

    public interface IEmailTask
    {
        bool CanSendEmail { get; }
        void SendEmail(string to, string subject = null, string message = null);
    }

    public interface IPhoneCallTask
    {
        bool CanMakePhoneCall { get; }
        void MakePhoneCall(string number, string name = null);
    }

    public interface ISmsTask
    {
        bool CanSendSms { get; }
        void SendSms(string recipient = null, string message = null);
    }

    public interface IMessaging
    {
        IEmailTask EmailMessenger { get; }
        IPhoneCallTask PhoneDialer { get; }
        ISmsTask SmsMessenger { get; }
    }

    public class Messaging : IMessaging, IEmailTask, IPhoneCallTask, ISmsTask
    {
        public IEmailTask EmailMessenger => this;
        public IPhoneCallTask PhoneDialer => this;
        public ISmsTask SmsMessenger => this;

        public bool CanSendEmail { get; set; } = true;
        public bool CanMakePhoneCall { get; set; } = true;
        public bool CanSendSms { get; set; } = true;

        public void SendEmail(string to, string subject = null, string message = null) =>
            LaunchLog.Add($"email: to {to}: {subject}: {message}");

        public void MakePhoneCall(string number, string name = null) => LaunchLog.Add($"call: {number}");

        public void SendSms(string recipient = null, string message = null) => LaunchLog.Add($"sms: to {recipient}: {message}");
    }

    public static class CrossMessaging
    {
        public static IMessaging Current { get; } = new Messaging();
    }
}

namespace Plugin.Messaging
{
    /// <summary>The plugin's settings (the Android part's Settings()).</summary>
    public class MessagingSettings
    {
        public EmailSettings Email { get; } = new EmailSettings();
    }

    public class EmailSettings
    {
        public bool UseStrictMode { get; set; }
    }

    public static class MessagingExtensions
    {
        private static readonly MessagingSettings SettingsInstance = new MessagingSettings();

        public static MessagingSettings Settings(this IMessaging messaging) => SettingsInstance;
    }
}
