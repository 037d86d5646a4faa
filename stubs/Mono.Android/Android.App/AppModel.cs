// Stand-in of the Android host for this machine: services, pending intents, alarms and
// notifications (kept where the host and the launcher can see them), and the attributes that
// describe the app's components (read from the C# types; there is no generated manifest).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		protected Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal int StartId;

		/// <summary>The notification of a foreground service.</summary>
		public Notification ForegroundNotification { get; private set; }

		public virtual void OnCreate () { }
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
		public abstract IBinder OnBind (Intent intent);
		public virtual bool OnUnbind (Intent intent) => false;
		public virtual void OnDestroy () { }
		/// <summary>
		/// OnDestroy runs at once here even while clients are bound, unlike Android, which keeps a
		/// bound service alive until they unbind.
		/// </summary>
		public void StopSelf () => AndroidSystem.StopService (this);
		public void StopSelf (int startId)
		{
			if (startId == StartId)
				StopSelf ();
		}
		/// <summary>A foreground service shows its notification while it runs.</summary>
		public void StartForeground (int id, Notification notification)
		{
			ForegroundNotification = notification;
			NotificationManager.Instance.Notify (id, notification);
		}
	}

	public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }

	[Flags]
	public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	[Flags]
	public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		internal enum Target { Activity, Broadcast, Service }

		PendingIntent (Target kind, int requestCode, Intent intent)
		{
			Kind = kind;
			RequestCode = requestCode;
			Intent = intent;
		}

		internal Target Kind { get; }
		public int RequestCode { get; }
		public Intent Intent { get; }

		/// <summary>
		/// The flags are ignored here, so NoCreate never gives null and UpdateCurrent changes
		/// nothing, unlike Android.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (Target.Activity, requestCode, intent);
		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (Target.Broadcast, requestCode, intent);

		/// <summary>
		/// Only the kind, request code and component class are compared; Android also compares the
		/// intents' action, data, type and categories.
		/// </summary>
		public override bool Equals (object obj) => obj is PendingIntent p && p.Kind == Kind && p.RequestCode == RequestCode && p.Intent.Component == Intent.Component;
		public override int GetHashCode () => RequestCode;
	}

	public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

	/// <summary>The alarms the app has set (AndroidSystem.FireAlarms lets them go off).</summary>
	[Register ("android/app/AlarmManager", DoNotGenerateAcw = true)]
	public class AlarmManager : Java.Lang.Object
	{
		internal static readonly AlarmManager Instance = new AlarmManager ();
		readonly List<PendingIntent> alarms = new List<PendingIntent> ();

		public IReadOnlyList<PendingIntent> Alarms { get { lock (alarms) return alarms.ToList (); } }

		/// <summary>
		/// The start time and interval are ignored here: an alarm goes off only when
		/// AndroidSystem.FireAlarms is called, not on schedule as on Android.
		/// </summary>
		public void SetInexactRepeating (AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
		{
			Cancel (operation);
			lock (alarms) alarms.Add (operation);
		}

		public void Cancel (PendingIntent operation)
		{
			lock (alarms) alarms.RemoveAll (a => a.Equals (operation));
		}

		internal void Clear ()
		{
			lock (alarms) alarms.Clear ();
		}
	}

	public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public string Description { get; set; }
	}

	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public class Notification : Java.Lang.Object
	{
		public string ChannelId { get; internal set; }
		public string Title { get; internal set; }
		public string Text { get; internal set; }
		public string Ticker { get; internal set; }
		public int SmallIcon { get; internal set; }
		public bool AutoCancel { get; internal set; }
		public PendingIntent ContentIntent { get; internal set; }
	}

	/// <summary>The notifications the app has posted, by id, and its channels.</summary>
	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Instance = new NotificationManager ();
		readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification> ();
		readonly List<NotificationChannel> channels = new List<NotificationChannel> ();

		public event Action<int, Notification> Posted;

		public IDictionary<int, Notification> Active { get { lock (posted) return new Dictionary<int, Notification> (posted); } }

		public IList<NotificationChannel> NotificationChannels { get { lock (channels) return channels.ToList (); } }

		/// <summary>
		/// This is always true here, unlike Android, where the user can turn the app's
		/// notifications off.
		/// </summary>
		public bool AreNotificationsEnabled () => true;

		public void CreateNotificationChannel (NotificationChannel channel)
		{
			lock (channels) {
				// A channel with an existing id is replaced whole here, importance included, while
				// Android keeps the existing channel's importance and updates only its name and
				// description.
				channels.RemoveAll (c => c.Id == channel.Id);
				channels.Add (channel);
			}
		}

		public void Notify (int id, Notification notification)
		{
			// The notification is kept even if its channel was never created, while Android 8 and
			// later does not show such a notification.
			lock (posted) posted [id] = notification;
			Posted?.Invoke (id, notification);
		}

		public void Cancel (int id)
		{
			lock (posted) posted.Remove (id);
		}

		public void CancelAll ()
		{
			lock (posted) posted.Clear ();
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public bool Exported { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public string Theme { get; set; }
		public bool AllowBackup { get; set; }
		public bool LargeHeap { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name) => Name = name;
		public string Name { get; }
		public string Value { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) => Actions = actions;
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public bool AutoVerify { get; set; }
	}
}

namespace Android.Content
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnReceive (Context context, Intent intent);
	}

	[Register ("android/content/ServiceConnection", "", "")]
	public interface IServiceConnection : IJavaObject
	{
		void OnServiceConnected (ComponentName name, IBinder service);
		void OnServiceDisconnected (ComponentName name);
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (string package, string className)
		{
			PackageName = package;
			ClassName = className;
		}
		public string PackageName { get; }
		public string ClassName { get; }
	}

	[Flags]
	public enum Bind { AutoCreate = 1 }
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400, UiMode = 0x200, ScreenLayout = 0x100, SmallestScreenSize = 0x800 }

	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[Flags]
	public enum PackageInfoFlags { MetaData = 0x80 }

	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
	}

	/// <summary>What is installed on the device: the app itself and the phone's maps app.</summary>
	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		private const string MapsApp = "com.google.android.apps.maps";

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException (string message) : base (message) { }
		}

		public ApplicationInfo GetApplicationInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != Android.App.Application.Context?.PackageName && packageName != MapsApp)
				throw new NameNotFoundException (packageName);
			return new ApplicationInfo { PackageName = packageName };
		}
	}
}
