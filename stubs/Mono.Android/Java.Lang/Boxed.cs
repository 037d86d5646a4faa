// Stand-in of the Android host for this machine: java.lang.String and the boxed numbers; their
// Java objects are the C# string and boxed values.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object
	{
		public String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public String (string value) : base (Jvm.NewRef (value), JniHandleOwnership.TransferLocalRef) { }
	}

	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract class Number : Object
	{
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		protected Number (object value) : base (Jvm.NewRef (value), JniHandleOwnership.TransferLocalRef) { }
		internal object Value => Jvm.Get (Handle);
		/// <summary>
		/// These Convert calls round a double half to even and throw on overflow, whereas Java's
		/// intValue and longValue truncate toward zero and saturate: a stored 3.5 gives 4 here but
		/// 3 in Java.
		/// </summary>
		public int IntValue () => Convert.ToInt32 (Value);
		public long LongValue () => Convert.ToInt64 (Value);
		public double DoubleValue () => Convert.ToDouble (Value);
		public float FloatValue () => Convert.ToSingle (Value);
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Number
	{
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Integer (int value) : base (value) { }
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Number
	{
		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Long (long value) : base (value) { }
	}

	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed class Double : Number
	{
		public Double (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Double (double value) : base (value) { }
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed class Float : Number
	{
		public Float (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Float (float value) : base (value) { }
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Boolean (bool value) : base (Jvm.NewRef (value), JniHandleOwnership.TransferLocalRef) { }
		public bool BooleanValue () => (bool) Jvm.Get (Handle);
	}
}
