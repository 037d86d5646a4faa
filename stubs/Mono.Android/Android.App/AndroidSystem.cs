// Stand-in of the Android host for this machine (no Android counterpart as an API): what the
// Android system does for the app. It creates the Application, starts activities from intents
// and runs their lifecycle on a stack (top last), pops them on Finish, starts and binds
// services, delivers broadcasts and alarms, keeps the posted notifications, and sends the app to
// the background and back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Java.Interop;

namespace Android.App
{
	public static class AndroidSystem
	{
		static readonly List<Activity> activities = new List<Activity> ();
		static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service> ();

		/// <summary>The running activities, the one in front last.</summary>
		public static IReadOnlyList<Activity> Activities => activities;

		public static Activity Current => activities.Count == 0 ? null : activities [activities.Count - 1];

		/// <summary>The running services.</summary>
		public static IReadOnlyCollection<Service> Services => services.Values;

		static Application App => (Application) Application.Context;

		public static Application StartApplication (Type applicationType)
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext (Android.OS.Looper.MainContext.Instance);
			activities.Clear ();
			services.Clear ();
			AlarmManager.Instance.Clear ();
			NotificationManager.Instance.CancelAll ();
			var app = (Application) Jvm.CreatePeer (applicationType);
			Application.Context = app;
			app.OnCreate ();
			return app;
		}

		/// <summary>What the app asked other apps to show (an intent naming no class of its own: a settings screen, a link), in order.</summary>
		public static List<string> OtherApps { get; } = new List<string> ();

		public static Activity StartActivity (Intent intent)
		{
			if (intent.Component == null && intent.Action != null) {
				lock (OtherApps)
					OtherApps.Add ((intent.Action + " " + intent.Data).Trim ());
				return null;
			}
			if (intent.Component == null || !typeof (Activity).IsAssignableFrom (intent.Component))
				throw new ActivityNotFoundException ("No Activity found to handle " + (intent.Component?.FullName ?? intent.Action + " " + intent.Data));
			var previous = Current;
			if ((intent.Flags & ActivityFlags.ClearTop) != 0) {
				int i = activities.FindLastIndex (a => a.GetType () == intent.Component);
				while (i >= 0 && activities.Count > i + ((intent.Flags & ActivityFlags.SingleTop) != 0 ? 1 : 0))
					Finish (Current);
				previous = Current;
			}
			if (previous != null && previous.GetType () == intent.Component && ((intent.Flags & ActivityFlags.SingleTop) != 0 || previous.LaunchMode == "SingleTop")) {
				previous.Pause ();
				previous.NewIntent (intent);
				previous.Resume ();
				return previous;
			}
			var activity = (Activity) Jvm.CreatePeer (intent.Component);
			activity.Intent = intent;
			previous?.Pause ();
			Notify (previous, Application.ActivityState.Paused);
			activities.Add (activity);
			activity.Create (null);
			Notify (activity, Application.ActivityState.Created);
			activity.Start ();
			Notify (activity, Application.ActivityState.Started);
			activity.Resume ();
			Notify (activity, Application.ActivityState.Resumed);
			previous?.Stop ();
			Notify (previous, Application.ActivityState.Stopped);
			return activity;
		}

		static void Notify (Activity activity, Application.ActivityState state)
		{
			if (activity != null)
				App?.Dispatch (activity, state);
		}

		internal static void Finish (Activity activity)
		{
			bool front = activity == Current;
			if (!activities.Remove (activity))
				return;
			if (front) {
				activity.Pause ();
				Notify (activity, Application.ActivityState.Paused);
			}
			activity.Stop ();
			Notify (activity, Application.ActivityState.Stopped);
			activity.Destroy ();
			Notify (activity, Application.ActivityState.Destroyed);
			if (front && Current != null) {
				Current.Start ();
				Notify (Current, Application.ActivityState.Started);
				Current.Resume ();
				Notify (Current, Application.ActivityState.Resumed);
			}
		}

		/// <summary>The user presses back.</summary>
		public static void Back () => Current?.OnBackPressed ();

		/// <summary>The user leaves the app (home): the front activity is paused and stopped, the app's UI is hidden.</summary>
		public static void Background ()
		{
			var front = Current;
			if (front != null && front.IsResumed) {
				front.Pause ();
				Notify (front, Application.ActivityState.Paused);
				front.Stop ();
				Notify (front, Application.ActivityState.Stopped);
			}
			App.OnTrimMemory (TrimMemory.UiHidden);
		}

		/// <summary>The user comes back to the app.</summary>
		public static void Foreground ()
		{
			var front = Current;
			if (front != null && !front.IsResumed) {
				front.Start ();
				Notify (front, Application.ActivityState.Started);
				front.Resume ();
				Notify (front, Application.ActivityState.Resumed);
			}
		}

		static Service Service (Type type)
		{
			if (!services.TryGetValue (type, out var service)) {
				service = (Service) Jvm.CreatePeer (type);
				services [type] = service;
				service.OnCreate ();
			}
			return service;
		}

		internal static ComponentName StartService (Intent intent)
		{
			if (intent.Component == null || !typeof (Service).IsAssignableFrom (intent.Component))
				return null;
			var service = Service (intent.Component);
			service.OnStartCommand (intent, 0, ++service.StartId);
			return new ComponentName (App.PackageName, intent.Component.FullName);
		}

		internal static bool BindService (Intent intent, IServiceConnection connection)
		{
			if (intent.Component == null || !typeof (Service).IsAssignableFrom (intent.Component))
				return false;
			var service = Service (intent.Component);
			var binder = service.OnBind (intent);
			if (binder != null)
				connection.OnServiceConnected (new ComponentName (App.PackageName, intent.Component.FullName), binder);
			return true;
		}

		internal static void StopService (Service service)
		{
			var type = service.GetType ();
			if (services.TryGetValue (type, out var running) && running == service) {
				services.Remove (type);
				service.OnDestroy ();
			}
		}

		/// <summary>Delivers a broadcast to the receiver the intent names.</summary>
		public static void SendBroadcast (Intent intent)
		{
			if (intent.Component != null && typeof (BroadcastReceiver).IsAssignableFrom (intent.Component))
				((BroadcastReceiver) Jvm.CreatePeer (intent.Component)).OnReceive (App, intent);
		}

		/// <summary>The user taps a notification, or an alarm goes off: the pending intent is sent.</summary>
		public static void Send (PendingIntent pendingIntent)
		{
			switch (pendingIntent.Kind) {
			case PendingIntent.Target.Activity: StartActivity (pendingIntent.Intent); break;
			case PendingIntent.Target.Broadcast: SendBroadcast (pendingIntent.Intent); break;
			case PendingIntent.Target.Service: StartService (pendingIntent.Intent); break;
			}
		}

		/// <summary>Lets every set alarm go off once.</summary>
		public static int FireAlarms ()
		{
			var due = AlarmManager.Instance.Alarms.ToList ();
			foreach (var alarm in due)
				Send (alarm);
			return due.Count;
		}
	}
}

namespace Android.Content
{
	[Android.Runtime.Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}
}
