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
		public TextView (Context context) : base (context)
		{
		}

		public virtual string Text { get; set; }
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
		}
	}

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}
	}
}
