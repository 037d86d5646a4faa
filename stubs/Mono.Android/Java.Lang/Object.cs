// Stand-in of the Android host for this machine: the C# peer of a Java object. A peer made in C#
// is its own Java object (Java reaches its methods through their [Register] attributes); a peer
// made over a handle wraps the Java object behind it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		public Object ()
		{
			handle = Jvm.NewRef (this);
			Jvm.AddPeer (handle, this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			Jvm.AddPeer (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return (T) Jvm.GetObject (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T> (handle, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			Jvm.RemovePeer (handle, this);
		}

		public static explicit operator int (Object value) => Convert.ToInt32 (Jvm.Get (value.Handle));

		public static explicit operator string (Object value) => value?.ToString ();

		public static explicit operator byte[] (Object value) => value == null ? null : (byte[]) Jvm.Get (value.Handle);

		public static explicit operator Object (string value) => value == null ? null : new String (value);

		public override string ToString ()
		{
			var java = handle == IntPtr.Zero ? null : Jvm.Get (handle);
			return java == null || java == this ? base.ToString () : java.ToString ();
		}
	}
}
