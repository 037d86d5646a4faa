// Stand-in of the Android host for this machine: the basic widgets, holding their state only.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View
	{
		string text;

		public TextView (Context context) : base (context)
		{
		}

		public enum BufferType { Normal, Spannable, Editable }

		public virtual string Text
		{
			get => text;
			set {
				text = value;
				TextChanged?.Invoke (this, new Android.Text.TextChangedEventArgs (value));
			}
		}

		public string Hint { get; set; }

		/// <summary>
		/// Opaque black until it is set; Android takes the default color from the theme.
		/// </summary>
		public int CurrentTextColor { get; private set; } = unchecked ((int) 0xff000000);

		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

		public void SetTextColor (Android.Graphics.Color color) => CurrentTextColor = color.ToArgb ();

		/// <summary>
		/// The BufferType is ignored and only the plain string is kept, so any spans on a
		/// SpannableString are dropped.
		/// </summary>
		public void SetText (Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString ();
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
		}
	}

	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract class CompoundButton : Button
	{
		bool isChecked;

		protected CompoundButton (Context context) : base (context)
		{
		}

		public bool Checked
		{
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) => IsChecked = isChecked;
			public bool IsChecked { get; }
		}
	}

	[Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
	}

	[Register ("android/widget/Switch", DoNotGenerateAcw = true)]
	public class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
	}

	[Register ("android/widget/CheckedTextView", DoNotGenerateAcw = true)]
	public class CheckedTextView : TextView
	{
		public CheckedTextView (Context context) : base (context) { }
	}

	[Register ("android/widget/SeekBar", DoNotGenerateAcw = true)]
	public class SeekBar : View
	{
		int progress;

		public SeekBar (Context context) : base (context) { }

		public int Progress
		{
			get => progress;
			set {
				progress = value;
				// The value is stored without clamping, and the event fires even when it does not
				// change; Android clamps it to 0..Max and calls the listener only on a change.
				ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (value));
			}
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		public class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (int progress) => Progress = progress;
			public int Progress { get; }
		}
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View
	{
		public ImageView (Context context) : base (context)
		{
		}

		/// <summary>The image shown: a drawable resource id, or 0.</summary>
		public int ImageResource { get; private set; }

		/// <summary>The image shown when loaded from elsewhere (a file, a URL, a compiled resource name).</summary>
		public string ImageSource { get; set; }

		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }

		public void SetImageResource (int resId)
		{
			ImageResource = resId;
			ImageSource = null;
		}

		public void SetImageDrawable (Android.Graphics.Drawables.Drawable drawable)
		{
			Drawable = drawable;
			ImageResource = 0;
			ImageSource = null;
		}
	}

	[Register ("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
	}

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context)
		{
		}
	}
}

namespace Android.Widget
{
	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
	}
}
