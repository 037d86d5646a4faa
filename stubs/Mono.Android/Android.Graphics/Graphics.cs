// Stand-in of the Android host for this machine: colours, typefaces and drawables as values
// (nothing is drawn).
using System;
using Android.Runtime;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color (int argb) => this.argb = argb;
		public Color (int r, int g, int b) : this (unchecked ((int) 0xff000000) | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff)) { }
		public Color (byte r, byte g, byte b, byte a) : this (a << 24 | r << 16 | g << 8 | b) { }

		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;
		public byte A => (byte) (argb >> 24);
		public int ToArgb () => argb;
		public override string ToString () => $"#{argb:x8}";
	}

	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object
	{
		internal Typeface (string name) => Name = name;
		public string Name { get; }
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public class Paint : Java.Lang.Object
	{
		public Typeface Typeface { get; private set; }
		public Typeface SetTypeface (Typeface typeface) => Typeface = typeface;
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object
	{
	}

	[Register ("android/graphics/drawable/PaintDrawable", DoNotGenerateAcw = true)]
	public class PaintDrawable : Drawable
	{
		public PaintDrawable (Color color) => Color = color;
		public Color Color { get; }
		public float CornerRadius { get; private set; }
		public void SetCornerRadius (float radius) => CornerRadius = radius;
	}

	[Register ("android/graphics/drawable/RippleDrawable", DoNotGenerateAcw = true)]
	public class RippleDrawable : Drawable
	{
		/// <summary>
		/// Only the content is kept here. The colour and the mask are dropped, where Android draws
		/// a ripple of that colour clipped by the mask.
		/// </summary>
		public RippleDrawable (Android.Content.Res.ColorStateList color, Drawable content, Drawable mask) => Content = content;
		public Drawable Content { get; }
	}
}
