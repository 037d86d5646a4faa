// Stand-in of the Android host for this machine: the JNI calls the generated bindings make
// (strings, arrays, references and the old-style method-id calls of interface invokers), on the
// handle table and dispatcher in Java.Interop/Jvm.cs.
using System;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper
	{
		/// <summary>The delegate Java calls back through; the stand-in calls it as it is.</summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>One argument of an old-style JNIEnv call.</summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct JValue
	{
		readonly JniArgumentValue value;

		public JValue (IntPtr value) { this.value = new JniArgumentValue (value); }
		public JValue (int value) { this.value = new JniArgumentValue (value); }
		public JValue (long value) { this.value = new JniArgumentValue (value); }
		public JValue (bool value) { this.value = new JniArgumentValue (value); }
		public JValue (IJavaObject value) { this.value = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle); }
	}

	public static class JNIEnv
	{
		sealed class MethodId
		{
			public string Member;
		}

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Jvm.NewRef (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = Jvm.Get (value)?.ToString ();
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jvm.DeleteRef (value);
			return text;
		}

		public static void DeleteLocalRef (IntPtr handle) => Jvm.DeleteRef (handle);

		/// <summary>
		/// Gives back the same handle instead of a new global reference, as JNI's NewGlobalRef
		/// does, so deleting the original also ends this one.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;

		/// <summary>
		/// Does nothing in this stub; JNI frees the global reference here.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr handle)
		{
		}

		/// <summary>
		/// Gives back the object's own handle; Xamarin.Android makes a new local reference, which
		/// the caller then has to delete.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewArray<T> (T[] array) => array == null ? IntPtr.Zero : Jvm.NewRef (Jvm.ToJava (array));

		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType)
		{
			if (array == IntPtr.Zero)
				return null;
			var result = (Array) Jvm.ToManaged (Jvm.Get (array), elementType.MakeArrayType ());
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jvm.DeleteRef (array);
			return result;
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			var java = (Array) Jvm.Get (src);
			var copy = (Array) Jvm.ToManaged (java, dest.GetType ());
			Array.Copy (copy, dest, Math.Min (copy.Length, dest.Length));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			var java = (Array) Jvm.Get (dest);
			var copy = (Array) Jvm.ToJava (src);
			Array.Copy (copy, java, Math.Min (copy.Length, java.Length));
		}

		public static IntPtr FindClass (string className) => JniType.Of (className).PeerReference.Handle;

		public static IntPtr GetObjectClass (IntPtr jobject) => FindClass (Jvm.ClassOf (Jvm.Get (jobject)));

		public static string GetClassNameFromInstance (IntPtr jobject) => Jvm.ClassOf (Jvm.Get (jobject))?.Replace ('/', '.');

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => Jvm.IsInstanceOf (Jvm.Get (jobject), ((JniType) Jvm.Get (jclass)).Name);

		/// <summary>
		/// jclass is ignored and no method is looked up, so a wrong name or signature only fails
		/// when the method is called; JNI's GetMethodID throws NoSuchMethodError right away.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature) => Jvm.NewRef (new MethodId { Member = name + "." + signature });

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, JValue* args)
		{
			var member = ((MethodId) Jvm.Get (jmethod)).Member;
			return Jvm.CallVirtual (Jvm.Get (jobject), null, member, Jvm.ReadArgs (member, (JniArgumentValue*) args));
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => Jvm.NewRef (Call (jobject, jmethod, null));
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => Jvm.NewRef (Call (jobject, jmethod, args));
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null);
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => Call (jobject, jmethod, args);
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Call (jobject, jmethod, null);
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => (bool) Call (jobject, jmethod, args);
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) => Convert.ToInt32 (Call (jobject, jmethod, null));
	}
}
