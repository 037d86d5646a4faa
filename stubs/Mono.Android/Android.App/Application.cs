// Stand-in of the Android host for this machine: the app's Application object, made by the host
// (AndroidSystem.StartApplication) before any activity; it tells registered lifecycle callbacks
// what its activities go through.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks> ();

		public Application ()
		{
		}

		public Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>The running application.</summary>
		public static Context Context { get; internal set; }

		public virtual void OnCreate ()
		{
		}

		public virtual void OnTrimMemory (TrimMemory level)
		{
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => callbacks.Add (callback);

		/// <summary>
		/// There is no state for saving instance state, so OnActivitySaveInstanceState is never
		/// called here, unlike Android.
		/// </summary>
		internal enum ActivityState { Created, Started, Resumed, Paused, Stopped, Destroyed }

		internal void Dispatch (Activity activity, ActivityState state)
		{
			foreach (var c in callbacks.ToArray ()) {
				switch (state) {
				// The saved state is always null here, even where Android passes the bundle an
				// activity was re-created from.
				case ActivityState.Created: c.OnActivityCreated (activity, null); break;
				case ActivityState.Started: c.OnActivityStarted (activity); break;
				case ActivityState.Resumed: c.OnActivityResumed (activity); break;
				case ActivityState.Paused: c.OnActivityPaused (activity); break;
				case ActivityState.Stopped: c.OnActivityStopped (activity); break;
				case ActivityState.Destroyed: c.OnActivityDestroyed (activity); break;
				}
			}
		}

		public interface IActivityLifecycleCallbacks
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityStarted (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityStopped (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityDestroyed (Activity activity);
		}
	}

	public enum TrimMemory
	{
		RunningModerate = 5,
		RunningLow = 10,
		RunningCritical = 15,
		UiHidden = 20,
		Background = 40,
		Moderate = 60,
		Complete = 80,
	}
}
