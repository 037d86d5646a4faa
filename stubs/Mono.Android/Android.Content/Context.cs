// Stand-in of the Android host for this machine: a context (application or activity).
using System;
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
	}
}
