// Stand-in of the Android host for this machine: views and view groups as plain C# objects
// (nothing is drawn); ids, visibility, text and clicks are kept so the app's code and the
// launcher can read and drive them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context)
		{
			Context = context;
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context Context { get; }

		/// <summary>
		/// Starts at 0 here; Android's views start at NO_ID (-1).
		/// </summary>
		public virtual int Id { get; set; }

		public virtual ViewStates Visibility { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public ViewGroup Parent { get; internal set; }

		public string ContentDescription { get; set; }

		public Android.Graphics.Drawables.Drawable Background { get; private set; }

		public Java.Lang.Object StateListAnimator { get; set; }

		public void SetBackground (Android.Graphics.Drawables.Drawable background) => Background = background;

		public event EventHandler Click;

		public bool PerformClick ()
		{
			if (Click == null)
				return false;
			Click (this, EventArgs.Empty);
			return true;
		}

		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);

		public View FindViewById (int id) => FindViewTraversal (id);

		internal virtual View FindViewTraversal (int id) => Id == id ? this : null;
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => children [index];

		public virtual void AddView (View child)
		{
			// A child that already has a parent is moved here; Android throws
			// IllegalStateException until the child is removed from its old parent.
			child.Parent?.RemoveView (child);
			children.Add (child);
			child.Parent = this;
		}

		public virtual void RemoveView (View child)
		{
			if (children.Remove (child))
				child.Parent = null;
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var child in children.ToArray ())
				RemoveView (child);
		}

		internal override View FindViewTraversal (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
