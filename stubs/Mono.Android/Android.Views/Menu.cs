// Stand-in of the Android host for this machine: options menus (items with ids, titles and
// icons, inflated from the app's Resources/menu/*.xml), layout parameters and window flags.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	[Flags]
	public enum SoftInput { AdjustUnspecified = 0, AdjustResize = 0x10, AdjustPan = 0x20 }

	[Flags]
	public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4 }

	[Register ("android/view/MenuItem", "", "")]
	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		string Title { get; }
		IMenuItem SetTitle (string title);
		IMenuItem SetIcon (int iconRes);
		void SetShowAsAction (ShowAsAction actionEnum);
	}

	[Register ("android/view/Menu", "", "")]
	public interface IMenu : IJavaObject
	{
		IReadOnlyList<IMenuItem> Items { get; }
		IMenuItem FindItem (int id);
		IMenuItem Add (int groupId, int itemId, int order, string title);
		void Clear ();
	}

	/// <summary>The options menu of an activity.</summary>
	public class Menu : Java.Lang.Object, IMenu
	{
		public const int None = 0;

		readonly List<IMenuItem> items = new List<IMenuItem> ();

		public IReadOnlyList<IMenuItem> Items => items;

		public IMenuItem FindItem (int id) => items.FirstOrDefault (i => i.ItemId == id);

		/// <summary>
		/// groupId and order are ignored, so items stay in the order they were added; Android sorts
		/// them by order.
		/// </summary>
		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem (itemId, title);
			items.Add (item);
			return item;
		}

		public void Clear () => items.Clear ();

		class MenuItem : Java.Lang.Object, IMenuItem
		{
			public MenuItem (int id, string title)
			{
				ItemId = id;
				Title = title;
			}

			public int ItemId { get; }
			public string Title { get; private set; }
			public int Icon { get; private set; }
			public IMenuItem SetTitle (string title) { Title = title; return this; }
			public IMenuItem SetIcon (int iconRes) { Icon = iconRes; return this; }
			public void SetShowAsAction (ShowAsAction actionEnum) { }
		}
	}

	[Register ("android/view/MenuInflater", DoNotGenerateAcw = true)]
	public class MenuInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		public MenuInflater (Context context) { }

		public void Inflate (int menuRes, IMenu menu)
		{
			var file = System.IO.Path.Combine (AppContext.BaseDirectory, "Resources", "menu", AppResources.Name ("Menu", menuRes) + ".xml");
			foreach (var item in XDocument.Load (file).Root.Elements ("item")) {
				var id = (string) item.Attribute (android + "id");
				// Only android:id and android:title are read, and a @string/ title stays as
				// written; Android resolves it and also reads icons and submenus.
				menu.Add (0, AppResources.Id ("Id", id.Substring (id.IndexOf ('/') + 1)), 0, (string) item.Attribute (android + "title"));
			}
		}
	}

	public partial class ViewGroup
	{
		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}
	}
}
