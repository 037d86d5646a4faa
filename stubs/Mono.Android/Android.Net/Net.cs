// Stand-in of the Android host for this machine: URIs and the network state (this machine's:
// connected when it has an interface up besides loopback).
using System;
using System.Linq;
using System.Net.NetworkInformation;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		public static Uri Parse (string uriString) => new StringUri (uriString);

		sealed class StringUri : Uri
		{
			readonly string value;
			public StringUri (string value) => this.value = value;
			public override string ToString () => value;
		}
	}

	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public class ConnectivityManager : Java.Lang.Object
	{
		internal static readonly ConnectivityManager Instance = new ConnectivityManager ();

		public NetworkInfo ActiveNetworkInfo => NetworkInterface.GetAllNetworkInterfaces ()
			.Any (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
			? new NetworkInfo () : null;
	}

	[Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public class NetworkInfo : Java.Lang.Object
	{
		public string TypeName => "WIFI";
		public string SubtypeName => "";
	}
}
