// Stand-in of the Android host for this machine: an intent, naming the component to start
// (a C# Activity/Service/BroadcastReceiver type) or an action, with extras.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 0x04000000,
		SingleTop = 0x20000000,
		NoAnimation = 0x00010000,
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		public Intent (Context packageContext, Type type)
		{
			// The context is ignored here, and the component is kept as the C# type, where Android
			// stores a ComponentName of package and class.
			Component = type;
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Android.Net.Uri Data { get; set; }

		public string Action { get; set; }

		/// <summary>The C# type of the component to start.</summary>
		public Type Component { get; }

		public ActivityFlags Flags { get; private set; }

		public string Package { get; private set; }

		public Bundle Extras { get; private set; }

		public Intent SetFlags (ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetPackage (string packageName)
		{
			Package = packageName;
			return this;
		}

		Bundle Put () => Extras ?? (Extras = new Bundle ());

		public Intent PutExtra (string name, string value) { Put ().PutString (name, value); return this; }
		public Intent PutExtra (string name, int value) { Put ().PutInt (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Put ().PutBoolean (name, value); return this; }
		public string GetStringExtra (string name) => Extras?.GetString (name);
		public int GetIntExtra (string name, int defaultValue) => Extras?.GetInt (name, defaultValue) ?? defaultValue;
		public bool GetBooleanExtra (string name, bool defaultValue) => Extras?.GetBoolean (name, defaultValue) ?? defaultValue;
	}
}
