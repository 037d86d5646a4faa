// Stand-in of the Android host for this machine: the app's Application object, made by the host
// (AndroidSystem.StartApplication) before any activity.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Context
	{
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
	}
}
