// Stand-in of the Android host for this machine: java.util.Date; its Java object is a UTC DateTime.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public virtual long Time => (long) (((DateTime) Java.Interop.Jvm.Get (Handle)) - DateTime.UnixEpoch).TotalMilliseconds;
	}
}
