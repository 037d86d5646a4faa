// Stand-in of the Android host for this machine: styled text, kept as its plain string with the
// spans set on it.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/CharSequence", "", "")]
	public interface ICharSequence : IJavaObject
	{
	}
}

namespace Android.Text
{
	[Flags]
	public enum SpanTypes { ExclusiveExclusive = 33, InclusiveExclusive = 17 }

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (string text) => Text = text;
		public string Text { get; }
	}

	[Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
	public class TextPaint : Paint
	{
	}

	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
	{
		readonly string text;

		public SpannableString (string text) => this.text = text;

		public List<(Java.Lang.Object span, int start, int end)> Spans { get; } = new List<(Java.Lang.Object, int, int)> ();

		/// <summary>
		/// flags is ignored and start and end are not checked; Android throws
		/// IndexOutOfBoundsException for a span outside the text.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add ((what, start, end));

		public override string ToString () => text;
	}
}

namespace Android.Text.Style
{
	[Register ("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
	public abstract class CharacterStyle : Java.Lang.Object
	{
		public virtual void UpdateDrawState (TextPaint tp) { }
	}

	[Register ("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
	public class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color) => ForegroundColor = color.ToArgb ();
		public int ForegroundColor { get; }
	}

	[Register ("android/text/style/TypefaceSpan", DoNotGenerateAcw = true)]
	public class TypefaceSpan : CharacterStyle
	{
		public TypefaceSpan (string family) => Family = family;
		public string Family { get; }
		public virtual void UpdateMeasureState (TextPaint paint) { }
	}
}
