// Stand-in of AndroidX (RecyclerView, ViewPager, Core) for this machine: a recycler view that
// holds one bound row view per item of its adapter (made again when the adapter says its data
// changed), a view pager holding its pages, notifications built with NotificationCompat, and
// colours read from the app's resources.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : ViewGroup
	{
		Adapter adapter;
		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();

		public RecyclerView (Context context) : base (context) { }

		public LayoutManager GetLayoutManager () => layoutManager;
		LayoutManager layoutManager;

		public void SetLayoutManager (LayoutManager layout) => layoutManager = layout;

		public List<ItemDecoration> ItemDecorations { get; } = new List<ItemDecoration> ();

		public void AddItemDecoration (ItemDecoration decor) => ItemDecorations.Add (decor);

		public void AddOnScrollListener (OnScrollListener listener) => scrollListeners.Add (listener);

		/// <summary>The user scrolls the list by dy.</summary>
		public void ScrollBy (int dx, int dy)
		{
			foreach (var l in scrollListeners.ToArray ())
				l.OnScrolled (this, dx, dy);
		}

		public Adapter GetAdapter () => adapter;

		public void SetAdapter (Adapter adapter)
		{
			this.adapter?.Views.Remove (this);
			this.adapter = adapter;
			adapter?.Views.Add (this);
			Rebind ();
		}

		/// <summary>Makes the rows again; one pass at a time, as layout passes on the main thread are.</summary>
		internal void Rebind ()
		{
			lock (this) {
				RemoveAllViews ();
				if (adapter == null)
					return;
				for (int i = 0; i < adapter.ItemCount; i++) {
					var holder = adapter.OnCreateViewHolder (this, adapter.GetItemViewType (i));
					holder.AdapterPosition = i;
					adapter.OnBindViewHolder (holder, i);
					AddView (holder.ItemView);
				}
			}
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (View itemView) => ItemView = itemView;
			public View ItemView { get; }
			public int AdapterPosition { get; internal set; } = -1;
			public int LayoutPosition => AdapterPosition;
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
		public abstract class Adapter : Java.Lang.Object
		{
			internal readonly List<RecyclerView> Views = new List<RecyclerView> ();

			public abstract int ItemCount { get; }
			public virtual int GetItemViewType (int position) => 0;
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);

			public void NotifyDataSetChanged () => Views.ForEach (v => v.Rebind ());
			public void NotifyItemRangeInserted (int positionStart, int itemCount) => NotifyDataSetChanged ();
			public void NotifyItemChanged (int position) => NotifyDataSetChanged ();
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
		public abstract class LayoutManager : Java.Lang.Object
		{
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ItemDecoration", DoNotGenerateAcw = true)]
		public abstract class ItemDecoration : Java.Lang.Object
		{
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$OnScrollListener", DoNotGenerateAcw = true)]
		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy) { }
		}
	}

	/// <summary>A vertical list; every row counts as on screen, the first at the top.</summary>
	[Register ("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public LinearLayoutManager (Context context) { }
		public int FindFirstVisibleItemPosition () => 0;
	}
}

namespace AndroidX.ViewPager.Widget
{
	[Register ("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object InstantiateItem (ViewGroup container, int position);
		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);
	}

	/// <summary>Pages side by side; all are made when the adapter is set; CurrentItem is the one shown.</summary>
	[Register ("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		int current;

		public ViewPager (Context context) : base (context) { }

		public PagerAdapter Adapter
		{
			get => adapter;
			set {
				adapter = value;
				RemoveAllViews ();
				for (int i = 0; i < (value?.Count ?? 0); i++)
					value.InstantiateItem (this, i);
				current = 0;
			}
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public int CurrentItem
		{
			get => current;
			set {
				if (adapter == null || value < 0 || value >= adapter.Count || value == current)
					return;
				current = value;
				PageSelected?.Invoke (this, new PageSelectedEventArgs (value));
			}
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position) => Position = position;
			public int Position { get; }
		}
	}
}

namespace AndroidX.Core.App
{
	public class NotificationCompat
	{
		[Register ("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly Android.App.Notification notification = new Android.App.Notification ();

			public Builder (Context context, string channelId) => notification.ChannelId = channelId;

			public Builder SetContentIntent (Android.App.PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder SetContentTitle (string title) { notification.Title = title; return this; }
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetSmallIcon (int icon) { notification.SmallIcon = icon; return this; }
			public Builder SetAutoCancel (bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
			public Builder SetTicker (string tickerText) { notification.Ticker = tickerText; return this; }
			public Android.App.Notification Build () => notification;
		}
	}
}

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		/// <summary>A colour of the app's Resources/values (#rgb, #rrggbb or #aarrggbb).</summary>
		public static int GetColor (Context context, int id)
		{
			var hex = Android.Views.AppResources.GetValue ("color", Android.Views.AppResources.Name ("Color", id)).TrimStart ('#');
			if (hex.Length == 3)
				hex = string.Concat (hex [0], hex [0], hex [1], hex [1], hex [2], hex [2]);
			if (hex.Length == 6)
				hex = "ff" + hex;
			return unchecked ((int) Convert.ToUInt32 (hex, 16));
		}
	}
}

namespace Google.Android.Material.FloatingActionButton
{
	[Register ("com/google/android/material/floatingactionbutton/FloatingActionButton", DoNotGenerateAcw = true)]
	public class FloatingActionButton : global::Android.Widget.ImageButton
	{
		public FloatingActionButton (Context context) : base (context) { }
	}
}

namespace Xamarin.Android.Net
{
	/// <summary>The HTTP handler of the Android runtime; here .NET's own.</summary>
	public class AndroidClientHandler : System.Net.Http.HttpClientHandler
	{
	}
}

namespace Microsoft.Identity.Client
{
	/// <summary>MSAL's Android helper: hands the browser's sign-in result back to MSAL. No
	/// interactive sign-in runs on this machine (the app signs in without B2C).</summary>
	public static class AuthenticationContinuationHelper
	{
		public static void SetAuthenticationContinuationEventArgs (int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
		{
		}
	}
}
