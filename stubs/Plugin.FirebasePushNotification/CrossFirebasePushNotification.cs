// Stand-in of Plugin.FirebasePushNotification for this machine: the device's push channel,
// holding its push token. Deliver hands a push payload to the app as Firebase would, and
// RefreshToken issues a new token. Only the members the app calls.
using System;
using System.Collections.Generic;

namespace Plugin.FirebasePushNotification
{
    public delegate void FirebasePushNotificationDataEventHandler(object source, FirebasePushNotificationDataEventArgs e);
    public delegate void FirebasePushNotificationResponseEventHandler(object source, FirebasePushNotificationResponseEventArgs e);
    public delegate void FirebasePushNotificationErrorEventHandler(object source, FirebasePushNotificationErrorEventArgs e);
    public delegate void FirebasePushNotificationTokenEventHandler(object source, FirebasePushNotificationTokenEventArgs e);

    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data) => Data = data;
        public IDictionary<string, object> Data { get; }
    }

    public class FirebasePushNotificationResponseEventArgs : EventArgs
    {
        public FirebasePushNotificationResponseEventArgs(IDictionary<string, object> data) => Data = data;
        public IDictionary<string, object> Data { get; }
    }

    public class FirebasePushNotificationErrorEventArgs : EventArgs
    {
        public FirebasePushNotificationErrorEventArgs(string message) => Message = message;
        public string Message { get; }
    }

    public class FirebasePushNotificationTokenEventArgs : EventArgs
    {
        public FirebasePushNotificationTokenEventArgs(string token) => Token = token;
        public string Token { get; }
    }

    public interface IFirebasePushNotification
    {
        string Token { get; }
        event FirebasePushNotificationDataEventHandler OnNotificationReceived;
        event FirebasePushNotificationResponseEventHandler OnNotificationOpened;
        event FirebasePushNotificationDataEventHandler OnNotificationDeleted;
        event FirebasePushNotificationErrorEventHandler OnNotificationError;
        event FirebasePushNotificationTokenEventHandler OnTokenRefresh;
    }

    public class FirebasePushNotification : IFirebasePushNotification
    {
        /// <summary>
        /// The token here is a random 32-digit hex string made when the object is created; it is
        /// not issued by Firebase and changes only through RefreshToken.
        /// </summary>
        public string Token { get; private set; } = Guid.NewGuid().ToString("N");

        public event FirebasePushNotificationDataEventHandler OnNotificationReceived;
        public event FirebasePushNotificationResponseEventHandler OnNotificationOpened;
        /// <summary>
        /// OnNotificationDeleted and OnNotificationError are never raised in this stub, unlike the
        /// plugin, which raises them when a notification is dismissed or a push error occurs.
        /// </summary>
        public event FirebasePushNotificationDataEventHandler OnNotificationDeleted;
        public event FirebasePushNotificationErrorEventHandler OnNotificationError;
        public event FirebasePushNotificationTokenEventHandler OnTokenRefresh;

        public void Deliver(IDictionary<string, object> data)
        {
            OnNotificationReceived?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));
            FirebasePushNotificationManager.Handler?.OnReceived(data);
        }

        internal void Opened(IDictionary<string, object> data) =>
            OnNotificationOpened?.Invoke(this, new FirebasePushNotificationResponseEventArgs(data));

        public void RefreshToken(string token)
        {
            Token = token;
            OnTokenRefresh?.Invoke(this, new FirebasePushNotificationTokenEventArgs(token));
        }
    }

    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current { get; } = new FirebasePushNotification();
    }
}
