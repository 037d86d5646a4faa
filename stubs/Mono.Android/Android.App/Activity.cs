// Stand-in of the Android host for this machine: an activity with its lifecycle (driven by
// AndroidSystem), its content view inflated from the app's layouts, and Finish.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Context
	{
		FrameLayout content;

		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Intent Intent { get; set; }

		public bool IsFinishing { get; private set; }

		public Application Application => (Application) global::Android.App.Application.Context;

		public LayoutInflater LayoutInflater => LayoutInflater.From (this);

		/// <summary>The activity's content root (android.R.id.content).</summary>
		public FrameLayout Content => content ?? (content = new FrameLayout (this));

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }

		internal void Create (Bundle state) => OnCreate (state);
		internal void Start () => OnStart ();
		internal void Resume () => OnResume ();
		internal void Pause () => OnPause ();
		internal void Stop () => OnStop ();
		internal void Destroy () => OnDestroy ();

		public virtual void SetContentView (int layoutResID)
		{
			Content.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, Content, true);
		}

		public virtual void SetContentView (View view)
		{
			Content.RemoveAllViews ();
			Content.AddView (view);
		}

		public T FindViewById<T> (int id) where T : View => Content.FindViewById<T> (id);

		public virtual void Finish ()
		{
			IsFinishing = true;
			AndroidSystem.Finish (this);
		}
	}
}
