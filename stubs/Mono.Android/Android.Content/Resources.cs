// Stand-in of the Android host for this machine: the app's resources by id and by name (the
// app's Resource class and its Resources/values/*.xml, see Android.Views/LayoutInflater.cs), the
// configuration and display metrics, and the framework's own ids the app names.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		internal static readonly Resources System = new Resources ();

		public Configuration Configuration { get; } = new Configuration ();

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();

		/// <summary>The id of a resource by its name and type ("string", "drawable", ...), or 0.</summary>
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			try {
				return Android.Views.AppResources.Id (char.ToUpperInvariant (defType [0]) + defType.Substring (1), name);
			} catch (NotFoundException) {
				return 0;
			}
		}

		public string GetString (int id) => Android.Views.AppResources.GetString (Android.Views.AppResources.Name ("String", id));

		/// <summary>A string resource with Java format arguments (%s, %1$s).</summary>
		public string GetString (int id, params Java.Lang.Object[] formatArgs)
		{
			var format = GetString (id);
			var args = formatArgs.Select (a => a?.ToString ()).ToArray ();
			int next = 0;
			return Regex.Replace (format, @"%(?:(\d+)\$)?[sd]", m => {
				int i = m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : next++;
				return i < args.Length ? args [i] : m.Value;
			});
		}

		public Android.Graphics.Typeface GetFont (int id) => new Android.Graphics.Typeface (Android.Views.AppResources.Name ("Font", id));
	}

	[Register ("android/content/res/Configuration", DoNotGenerateAcw = true)]
	public class Configuration : Java.Lang.Object
	{
		public Configuration () { }
		public Configuration (Configuration o) => FontScale = o.FontScale;
		public float FontScale { get; set; } = 1;
	}

	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public class ColorStateList : Java.Lang.Object
	{
		ColorStateList (int color) => DefaultColor = color;
		public int DefaultColor { get; }
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (color.ToArgb ());
	}
}

namespace Android
{
	/// <summary>The framework's own resource ids (android.R).</summary>
	public static class Resource
	{
		public static class Id
		{
			public const int Home = 16908332;
			public const int Content = 16908290;
		}
	}

	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
		}
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionBluetoothSettings = "android.settings.BLUETOOTH_SETTINGS";
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
	}
}
