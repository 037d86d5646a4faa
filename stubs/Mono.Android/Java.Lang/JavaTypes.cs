// Stand-in of the Android host for this machine: Java library types the bindings name in their
// signatures; their objects live on the Java side.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Type", "", "")]
	public interface IType : IJavaObject { }
}

namespace Java.IO
{
	[Register ("java/io/Serializable", "", "")]
	public interface ISerializable : IJavaObject { }

	[Register ("java/io/Closeable", "", "")]
	public interface ICloseable : IJavaObject { }
}

namespace Java.Util
{
	/// <summary>
	/// Unlike Mono.Android's GregorianCalendar, this stub has only the handle constructor: no
	/// public constructor and no calendar members.
	/// </summary>
	[Register ("java/util/GregorianCalendar", DoNotGenerateAcw = true)]
	public class GregorianCalendar : Java.Lang.Object
	{
		protected GregorianCalendar (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Executor", "", "")]
	public interface IExecutor : IJavaObject { }
}

namespace Javax.Net.Ssl
{
	[Register ("javax/net/ssl/SSLContext", DoNotGenerateAcw = true)]
	public class SSLContext : Java.Lang.Object
	{
		protected SSLContext (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
