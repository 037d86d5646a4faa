// Stand-in of the Android host for this machine: java.text.SimpleDateFormat, formatting a Date
// in this machine's time zone with the pattern letters y M d H m s S Z and quoted text.
using System;
using System.Text;
using Android.Runtime;

namespace Java.Text
{
	[Register ("java/text/SimpleDateFormat", DoNotGenerateAcw = true)]
	public class SimpleDateFormat : Java.Lang.Object
	{
		readonly string pattern;

		public SimpleDateFormat (string pattern)
		{
			this.pattern = pattern;
		}

		public string Format (Java.Util.Date date)
		{
			var local = DateTimeOffset.FromUnixTimeMilliseconds (date.Time).ToLocalTime ();
			var text = new StringBuilder ();
			for (int i = 0; i < pattern.Length;) {
				char c = pattern [i];
				int n = 1;
				while (i + n < pattern.Length && pattern [i + n] == c)
					n++;
				if (c == '\'') {
					int end = pattern.IndexOf ('\'', i + 1);
					text.Append (pattern, i + 1, end - i - 1);
					i = end + 1;
					continue;
				}
				text.Append (c switch {
					'y' => local.Year.ToString (n == 2 ? "D2" : "D4").Substring (n == 2 ? local.Year.ToString ().Length - 2 : 0),
					'M' => local.Month.ToString ("D" + n),
					'd' => local.Day.ToString ("D" + n),
					'H' => local.Hour.ToString ("D" + n),
					'm' => local.Minute.ToString ("D" + n),
					's' => local.Second.ToString ("D" + n),
					'S' => local.Millisecond.ToString ("D" + n),
					'Z' => local.ToString ("zzz").Replace (":", ""),
					_ => new string (c, n),
				});
				i += n;
			}
			return text.ToString ();
		}
	}
}
