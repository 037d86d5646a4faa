// Stand-in of the Android host for this machine: the app's Application object.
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

		public virtual void OnCreate ()
		{
		}
	}
}
