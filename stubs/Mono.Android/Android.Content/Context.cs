// Stand-in of the Android host for this machine: a context (the application or an activity);
// StartActivity hands the intent to the host (Android.App/AndroidSystem.cs).
using System;
using Android.App;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Context ApplicationContext => Application.Context;

		public virtual void StartActivity (Intent intent) => AndroidSystem.StartActivity (intent);

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));
	}
}
