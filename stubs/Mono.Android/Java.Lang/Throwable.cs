// Stand-in of the Android host for this machine: Java exceptions, which are C# exceptions and
// Java objects at once (same peer rules as Java.Lang.Object), and the errors the stand-in's JNI
// throws for a missing class, method or field.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable () : this ((string) null)
		{
		}

		public Throwable (string message) : this (message, null)
		{
		}

		public Throwable (string message, Throwable cause) : base (message, cause)
		{
			handle = Jvm.NewRef (this);
			Jvm.AddPeer (handle, this);
		}

		/// <summary>
		/// Xamarin.Android takes a wrapped Java exception's message and cause from the Java object;
		/// this stub passes neither to System.Exception, so Message is .NET's default text.
		/// </summary>
		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			Jvm.AddPeer (value, this);
		}

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof (Throwable);

		public void Dispose ()
		{
			Dispose (true);
		}

		/// <summary>
		/// Dispose here only drops the peer mapping, and the handle stays readable, unlike
		/// Xamarin.Android, which deletes the JNI reference and clears Handle.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
			Jvm.RemovePeer (handle, this);
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, Throwable cause) : base (message, cause) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
	public class NullPointerException : RuntimeException
	{
		public NullPointerException (string message) : base (message) { }
	}

	[Register ("java/lang/Error", DoNotGenerateAcw = true)]
	public class Error : Throwable
	{
		public Error (string message) : base (message) { }
		public Error (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
	public class NoClassDefFoundError : Error
	{
		public NoClassDefFoundError (string className) : base (className) { }
	}

	[Register ("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
	public class NoSuchMethodError : Error
	{
		public NoSuchMethodError (string member) : base (member) { }
	}

	[Register ("java/lang/NoSuchFieldError", DoNotGenerateAcw = true)]
	public class NoSuchFieldError : Error
	{
		public NoSuchFieldError (string field) : base (field) { }
	}
}

namespace Java.IO
{
	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message) { }
		public IOException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
