/*
 * Binds a Java time source whose getTime is exposed as the read-only Time property, returning a
 * java.util.Date rather than a .NET DateTime.
 */
using System;
using Java.Util;

namespace Net.Selvofen.MC.Time
{
	[global::Android.Runtime.Register("net/selvofen/mc/time/Clock", "", "Net.Selvofen.MC.Time.IClockInvoker")]
	public interface IClock : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		global::Java.Util.Date Time
		{
			[global::Android.Runtime.Register("getTime", "()Ljava/util/Date;", "GetGetTimeHandler:Net.Selvofen.MC.Time.IClockInvoker, Obrevan.MobileLib.Binding")]
			get;
		}
	}
}
