// Stand-in of the Android host for this machine: Java lists, maps and arrays as the bindings
// hand them over. A Java list is a List<object> of Java values, a map a Dictionary<object, object>;
// the generic helpers copy between them and C# collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList : Java.Lang.Object, IEnumerable
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		IList Items => (IList) Jvm.Get (Handle);

		public int Count => Items.Count;

		public object this [int index] => Jvm.ToManaged (Items [index], typeof (Java.Lang.Object));

		public IEnumerator GetEnumerator ()
		{
			for (int i = 0; i < Count; i++)
				yield return this [i];
		}

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			// Gives back a List<object> copy, so changes to the result never reach the Java list;
			// Xamarin.Android gives back a JavaList that wraps the Java object.
			return handle == IntPtr.Zero ? null : ((JavaList) Jvm.GetObject (handle, transfer, typeof (JavaList))).Cast<object> ().ToList ();
		}

		public static IntPtr ToLocalJniHandle (IList items)
		{
			return items == null ? IntPtr.Zero : Jvm.NewRef (items.Cast<object> ().Select (Jvm.ToJava).ToList ());
		}
	}

	public class JavaList<T> : JavaList
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return handle == IntPtr.Zero ? null : ((IEnumerable) Jvm.Get (handle)).Cast<object> ().Select (v => (T) Jvm.ToManaged (v, typeof (T))).ToList ();
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaList.ToLocalJniHandle ((IList) items?.ToList ());
	}

	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (T[]) JNIEnv.GetArray (handle, transfer, typeof (T));

		public static IntPtr ToLocalJniHandle (IList<T> items) => JNIEnv.NewArray (items?.ToArray ());
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public class JavaDictionary<K, V> : Java.Lang.Object
	{
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return handle == IntPtr.Zero ? null : ((IDictionary) Jvm.Get (handle)).Cast<DictionaryEntry> ()
				.ToDictionary (e => (K) Jvm.ToManaged (e.Key, typeof (K)), e => (V) Jvm.ToManaged (e.Value, typeof (V)));
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items)
		{
			return items == null ? IntPtr.Zero : Jvm.NewRef (items.ToDictionary (e => Jvm.ToJava (e.Key), e => Jvm.ToJava (e.Value)));
		}
	}
}
