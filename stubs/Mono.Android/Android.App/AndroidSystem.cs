// Stand-in of the Android host for this machine (no Android counterpart as an API): what the
// Android system does for the app. It creates the Application, starts activities from intents
// and runs their lifecycle on a stack (top last), and pops them on Finish.
using System;
using System.Collections.Generic;
using Android.Content;
using Java.Interop;

namespace Android.App
{
	public static class AndroidSystem
	{
		static readonly List<Activity> activities = new List<Activity> ();

		/// <summary>The running activities, the one in front last.</summary>
		public static IReadOnlyList<Activity> Activities => activities;

		public static Activity Current => activities.Count == 0 ? null : activities [activities.Count - 1];

		public static Application StartApplication (Type applicationType)
		{
			var app = (Application) Jvm.CreatePeer (applicationType);
			Application.Context = app;
			app.OnCreate ();
			return app;
		}

		public static Activity StartActivity (Intent intent)
		{
			if (!typeof (Activity).IsAssignableFrom (intent.Component))
				throw new ActivityNotFoundException ("No Activity found to handle " + (intent.Component?.FullName ?? intent.Action));
			var previous = Current;
			if ((intent.Flags & ActivityFlags.ClearTop) != 0) {
				int i = activities.FindLastIndex (a => a.GetType () == intent.Component);
				while (i >= 0 && activities.Count > i)
					Finish (Current);
				previous = Current;
			}
			var activity = (Activity) Jvm.CreatePeer (intent.Component);
			activity.Intent = intent;
			previous?.Pause ();
			activities.Add (activity);
			activity.Create (null);
			activity.Start ();
			activity.Resume ();
			previous?.Stop ();
			return activity;
		}

		internal static void Finish (Activity activity)
		{
			bool front = activity == Current;
			if (!activities.Remove (activity))
				return;
			if (front)
				activity.Pause ();
			activity.Stop ();
			activity.Destroy ();
			if (front && Current != null) {
				Current.Start ();
				Current.Resume ();
			}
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
