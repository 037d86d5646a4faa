// Stand-in of the Android host for this machine: a bundle of named values (intent extras,
// saved state).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle ()
		{
		}

		public bool ContainsKey (string key) => values.ContainsKey (key);

		T Read<T> (string key, T defaultValue) => values.TryGetValue (key, out var v) && v is T t ? t : defaultValue;

		public void PutString (string key, string value) => values [key] = value;
		public void PutInt (string key, int value) => values [key] = value;
		public void PutBoolean (string key, bool value) => values [key] = value;
		public string GetString (string key) => Read<string> (key, null);
		public string GetString (string key, string defaultValue) => Read (key, defaultValue);
		public ICollection<string> KeySet () => values.Keys;
		public int GetInt (string key, int defaultValue = 0) => Read (key, defaultValue);
		public bool GetBoolean (string key, bool defaultValue = false) => Read (key, defaultValue);
	}
}
