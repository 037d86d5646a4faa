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
	public class Activity : ContextWrapper
	{
		FrameLayout content;

		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Intent Intent { get; set; }

		public string Title { get; set; }

		public bool IsResumed { get; private set; }

		internal string LaunchMode => System.Reflection.CustomAttributeExtensions.GetCustomAttribute<ActivityAttribute> (GetType ())?.LaunchMode.ToString ();

		public MenuInflater MenuInflater => new MenuInflater (this);

		/// <summary>The options menu as the app last made it (OnCreateOptionsMenu, OnPrepareOptionsMenu).</summary>
		public IMenu OptionsMenu { get; private set; }

		public global::Android.Content.PM.PackageManager PackageManager => new global::Android.Content.PM.PackageManager ();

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

		protected virtual void OnPostCreate (Bundle savedInstanceState) { }
		protected virtual void OnPostResume () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;
		public virtual bool OnPrepareOptionsMenu (IMenu menu) => true;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
		/// <summary>
		/// Nothing is animated here, unlike Android, which plays the two given animations for the
		/// transition.
		/// </summary>
		public void OverridePendingTransition (int enterAnim, int exitAnim) { }

		/// <summary>Makes the options menu again, as Android does when it is next shown.</summary>
		public virtual void InvalidateOptionsMenu ()
		{
			var menu = new Menu ();
			OptionsMenu = OnCreateOptionsMenu (menu) && OnPrepareOptionsMenu (menu) ? menu : null;
		}

		internal void Create (Bundle state)
		{
			AttachBaseContext (global::Android.App.Application.Context);
			OnCreate (state);
			OnPostCreate (state);
		}
		internal void Start () => OnStart ();
		internal void Resume ()
		{
			OnResume ();
			IsResumed = true;
			OnPostResume ();
			InvalidateOptionsMenu ();
		}
		internal void NewIntent (Intent intent) => OnNewIntent (intent);
		internal void Pause ()
		{
			IsResumed = false;
			OnPause ();
		}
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
			// Whatever thread asks, the lifecycle runs on the main thread, as Android runs it.
			Android.OS.Looper.MainContext.Instance.Send (_ => AndroidSystem.Finish (this), null);
		}
	}
}
