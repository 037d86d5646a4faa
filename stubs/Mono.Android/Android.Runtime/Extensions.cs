// Stand-in of the Android host for this machine: JavaCast, a checked cast of a peer to another
// bound type of its Java object.
using System;
using Java.Interop;

namespace Android.Runtime
{
	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			if (instance == null || instance is TResult)
				return (TResult) instance;
			var java = Jvm.Get (instance.Handle);
			if (java is TResult peer)
				return peer;
			if (!Jvm.IsInstanceOf (java, TypeManager.JavaNameOf (typeof (TResult))))
				throw new InvalidCastException (Jvm.ClassOf (java) + " is not a " + typeof (TResult));
			return (TResult) Jvm.GetObject (instance.Handle, JniHandleOwnership.DoNotTransfer, typeof (TResult));
		}
	}
}
