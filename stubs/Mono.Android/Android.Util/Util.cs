// Stand-in of the Android host for this machine: logging (to standard error), sparse arrays,
// display metrics and unit conversion.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Util
{
	public static class Log
	{
		public static int Debug (string tag, string msg)
		{
			Console.Error.WriteLine ($"D/{tag}: {msg}");
			return 0;
		}
	}

	[Register ("android/util/SparseArray", DoNotGenerateAcw = true)]
	public class SparseArray : Java.Lang.Object
	{
		readonly SortedDictionary<int, Java.Lang.Object> values = new SortedDictionary<int, Java.Lang.Object> ();

		public void Put (int key, Java.Lang.Object value) => values [key] = value;
		public int Size () => values.Count;
		public int KeyAt (int index) => values.Keys.ElementAt (index);
	}

	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 2;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

	public static class TypedValue
	{
		/// <summary>
		/// Sp is scaled by Density here; Android scales it by ScaledDensity, which follows the
		/// user's font size.
		/// </summary>
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) => unit == ComplexUnitType.Px ? value : value * metrics.Density;
	}
}
