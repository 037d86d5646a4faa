/*
 * Returns a new HttpClient on every call, each backed by its own AndroidClientHandler so requests
 * use the Android network stack.
 */
using System.Net.Http;
using MIDAVO.Digital.Mobile.Core.Service.Platform;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    public class HttpClientFactory : IHttpClientFactory
    {
        public HttpClient Create()
        {
            var handler = new Xamarin.Android.Net.AndroidClientHandler();
            var httpClient = new HttpClient(handler);
            return httpClient;
        }
    }
}
