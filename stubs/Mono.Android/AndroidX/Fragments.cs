// Stand-in of AndroidX (Fragment, AppCompat) for this machine: activities that host fragments
// in their views and a support action bar. A committed transaction makes each fragment's view
// (OnCreateView) and puts it into its container as soon as the container is in the activity's
// views (a fragment may add another into its own view); fragments follow their activity's
// lifecycle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object
	{
		public Fragment () { }

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentActivity Activity { get; internal set; }

		public Context Context => Activity;

		public View View { get; internal set; }

		public string Tag { get; internal set; }

		internal int ContainerId;

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnLowMemory () { }
		public virtual void OnSaveInstanceState (Bundle outState) { }

		public void StartActivity (Intent intent) => Activity.StartActivity (intent);
	}

	[Register ("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
	public class FragmentManager : Java.Lang.Object
	{
		readonly FragmentActivity activity;
		readonly List<Fragment> added = new List<Fragment> ();
		readonly List<(bool replace, int container, Fragment fragment, string tag)> pending = new List<(bool, int, Fragment, string)> ();
		bool executing;

		internal FragmentManager (FragmentActivity activity) => this.activity = activity;

		public IList<Fragment> Fragments => added.ToList ();

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		public Fragment FindFragmentByTag (string tag) => added.FirstOrDefault (f => f.Tag == tag);

		internal void Commit (IEnumerable<(bool, int, Fragment, string)> ops)
		{
			pending.AddRange (ops);
			if (executing)
				return;
			executing = true;
			try {
				bool progress = true;
				while (progress) {
					progress = false;
					foreach (var op in pending.ToList ()) {
						// A container not yet in the activity's views leaves the operation pending
						// for a later commit; AndroidX instead throws an IllegalArgumentException
						// that no view was found for the id.
						var container = activity.FindViewById<ViewGroup> (op.container);
						if (container == null)
							continue;
						pending.Remove (op);
						progress = true;
						if (op.replace)
							foreach (var old in added.Where (f => f.ContainerId == op.container).ToList ())
								Remove (old, container);
						Add (op.fragment, container, op.container, op.tag);
					}
				}
			} finally {
				executing = false;
			}
		}

		void Add (Fragment fragment, ViewGroup container, int containerId, string tag)
		{
			fragment.Activity = activity;
			fragment.ContainerId = containerId;
			fragment.Tag = tag;
			added.Add (fragment);
			fragment.View = fragment.OnCreateView (LayoutInflater.From (activity), container, null);
			if (fragment.View != null)
				container.AddView (fragment.View);
			if (activity.IsStarted)
				fragment.OnStart ();
			if (activity.IsResumed)
				fragment.OnResume ();
		}

		void Remove (Fragment fragment, ViewGroup container)
		{
			if (activity.IsResumed)
				fragment.OnPause ();
			fragment.OnStop ();
			if (fragment.View != null)
				container.RemoveView (fragment.View);
			fragment.OnDestroyView ();
			fragment.OnDestroy ();
			added.Remove (fragment);
		}

		internal void Each (Action<Fragment> action)
		{
			foreach (var f in added.ToList ())
				action (f);
		}
	}

	[Register ("androidx/fragment/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<(bool, int, Fragment, string)> ops = new List<(bool, int, Fragment, string)> ();

		internal FragmentTransaction (FragmentManager manager) => this.manager = manager;

		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Add (containerViewId, fragment, null);

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag)
		{
			ops.Add ((false, containerViewId, fragment, tag));
			return this;
		}

		public FragmentTransaction Replace (int containerViewId, Fragment fragment)
		{
			ops.Add ((true, containerViewId, fragment, null));
			return this;
		}

		/// <summary>
		/// The operations run at once inside Commit. AndroidX instead schedules a commit to run
		/// later on the main thread.
		/// </summary>
		public int Commit ()
		{
			manager.Commit (ops);
			// This is always 0 here. AndroidX returns the back stack entry's identifier after
			// AddToBackStack, and a negative number otherwise.
			return 0;
		}
	}

	[Register ("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
	public class FragmentActivity : Activity
	{
		FragmentManager manager;

		public FragmentActivity () { }

		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentManager SupportFragmentManager => manager ?? (manager = new FragmentManager (this));

		internal bool IsStarted { get; private set; }

		protected override void OnStart ()
		{
			base.OnStart ();
			IsStarted = true;
			SupportFragmentManager.Each (f => f.OnStart ());
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			SupportFragmentManager.Each (f => f.OnResume ());
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			SupportFragmentManager.Each (f => f.OnPause ());
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			IsStarted = false;
			SupportFragmentManager.Each (f => f.OnStop ());
		}

		protected override void OnDestroy ()
		{
			SupportFragmentManager.Each (f => { f.OnDestroyView (); f.OnDestroy (); });
			base.OnDestroy ();
		}
	}
}

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public AppCompatActivity () { }

		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ActionBar SupportActionBar { get; private set; }

		public void SetSupportActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar (toolbar);
	}

	/// <summary>The action bar over a toolbar: its title, up arrow and custom view.</summary>
	[Register ("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
	public class ActionBar : Java.Lang.Object
	{
		readonly AndroidX.AppCompat.Widget.Toolbar toolbar;

		internal ActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar) => this.toolbar = toolbar;

		public string Title { get => toolbar.Title; set => toolbar.Title = value; }

		public bool DisplayHomeAsUp { get; private set; }

		public View CustomView { get; private set; }

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) => DisplayHomeAsUp = showHomeAsUp;

		/// <summary>
		/// This does nothing in this stub, so SetCustomView shows its view whatever this flag is.
		/// In AppCompat a custom view shows only while this display option is enabled.
		/// </summary>
		public void SetDisplayShowCustomEnabled (bool showCustom) { }

		/// <summary>
		/// layoutParams is ignored and the view is just added to the toolbar. AppCompat applies the
		/// given layout parameters to the custom view.
		/// </summary>
		public void SetCustomView (View view, LayoutParams layoutParams)
		{
			if (CustomView != null)
				toolbar.RemoveView (CustomView);
			CustomView = view;
			toolbar.AddView (view);
		}

		public class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public class Toolbar : ViewGroup
	{
		public Toolbar (Context context) : base (context) { }

		public string Title { get; set; }
	}
}
