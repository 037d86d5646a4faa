/*
 * Reports network state in three forms from three sources. Xamarin.Essentials supplies
 * connectivity and the profile list, the Connectivity plugin gives a single coarse type, and
 * Android's ConnectivityManager gives the active network's type and subtype names. Each member
 * queries its source on every read; nothing is cached.
 */
using System;
using System.Linq;
using Android.Net;
using Plugin.Connectivity;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using Application = Android.App.Application;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    public class ConnectionService : IConnectionService
    {
        private const string ConnectionTypeOffline = "Offline";
        private const string ConnectionTypeWifi = "Wifi";
        private const string ConnectionTypeMobile = "Mobile";

        /// <summary>
        /// True only with full internet access; local-only or constrained access counts as not
        /// connected.
        /// </summary>
        public bool IsConnected => Xamarin.Essentials.Connectivity.NetworkAccess ==
                                   Xamarin.Essentials.NetworkAccess.Internet;

        public string ConnectionTypes
        {
            get
            {
                // Joins the profile names with commas, so WiFi plus Cellular gives "WiFi,Cellular"
                // and no profiles give an empty string.
                var profiles = Xamarin.Essentials.Connectivity.ConnectionProfiles.Select(i => i.ToString());
                var result = string.Join(',', profiles.ToArray());
                return result;
            }
        }

        public string ConnectionType
        {
            get
            {
                var result = ConnectionTypeOffline;

                try
                {
                    // WiFi wins when both WiFi and cellular are listed. Any other type, an empty
                    // list or an exception leaves "Offline".
                    var types = CrossConnectivity.Current.ConnectionTypes.ToList();

                    if (types.Contains(Plugin.Connectivity.Abstractions.ConnectionType.WiFi))
                    {
                        result = ConnectionTypeWifi;
                    }
                    else if (types.Contains(Plugin.Connectivity.Abstractions.ConnectionType.Cellular))
                    {
                        result = ConnectionTypeMobile;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }

                return result;
            }
        }

        /// <summary>
        /// detect bandwidth
        /// </summary>
        /// <returns>Type: WiFi, MOBILE</returns>
        public string CurrentBandwidth
        {
            get
            {
                // Returns "n.a." when there is no active network and an empty string when the
                // lookup throws. Otherwise the result looks like "type=MOBILE,subtype=LTE".
                string result = "n.a.";

                try
                {
                    var connectivityManager =
                        (ConnectivityManager) Application.Context.GetSystemService(Application.ConnectivityService);
                    if (connectivityManager?.ActiveNetworkInfo != null)
                    {
                        NetworkInfo activeConnection = connectivityManager.ActiveNetworkInfo;
                        string type = activeConnection.TypeName;
                        string subType = activeConnection.SubtypeName;
                        result = string.Concat("type=", type, ",subtype=", subType);
                    }
                }
                catch
                {
                    result = "";
                }

                return result;
            }
        }
    }
}
