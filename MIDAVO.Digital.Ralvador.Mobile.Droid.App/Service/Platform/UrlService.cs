/*
 * Opens URLs from shared code in the device browser. Open fires a view intent from the current
 * activity. OpenAsync first resolves URLs ending in pdf through GetRedirectedUrlAsync, which
 * follows 301 responses by hand, and opens the final address, or the original one when resolution
 * yields nothing.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    public class UrlService : MIDAVO.Digital.Mobile.Core.Service.Platform.IUrlService
    {
        public bool CanOpen(string url)
        {
            // Reports true for every URL, null included.
            return true;
        }

        public void Open(string url)
        {
            var context = Xamarin.Essentials.Platform.CurrentActivity;

            if (!(context is null))
            {
                // Parse errors, or no activity able to handle the intent, end here silently.
                try
                {
                    var uri = Android.Net.Uri.Parse(url);
                    var browserIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
                    context.StartActivity(browserIntent);
                }
                catch (Exception)
                {
                    //ignore
                }
            }
        }

        public async Task OpenAsync(string url)
        {
            var targetUrl = url;

            // The suffix test ignores case, so a URL ending in PDF matches too, as does any URL
            // whose last three letters are pdf.
            if (!string.IsNullOrEmpty(url) && url.EndsWith("pdf", true, CultureInfo.InvariantCulture))
            {
                // The redirect lookup runs on the thread pool; a null or empty result keeps the
                // original URL.
                var redirectedUrl = await Task.Run(() => GetRedirectedUrlAsync(url));

                if (!string.IsNullOrEmpty(redirectedUrl))
                {
                    targetUrl = redirectedUrl;
                }
            }

            await Browser.OpenAsync(targetUrl, BrowserLaunchMode.SystemPreferred);
        }

        public static async Task<string> GetRedirectedUrlAsync(string url)
        {
            string redirectedUrl = null;

            // Only URLs starting with http, in any case, are resolved; all others return null.
            if (!string.IsNullOrEmpty(url) && url.StartsWith("http", true, CultureInfo.InvariantCulture))
            {
                try
                {
                    // Automatic redirects are off so each Location header can be read and followed
                    // step by step.
                    var handler = new HttpClientHandler
                    {
                        AllowAutoRedirect = false
                    };

                    using (var client = new HttpClient(handler))
                    {
                        var testUrl = url;

                        do
                        {
                            using (var response = await client.GetAsync(testUrl))
                            {
                                // Moved and MovedPermanently are the same value, 301, so that is
                                // the only status followed; any other status ends the loop with
                                // the current URL as the result.
                                if (response.StatusCode == HttpStatusCode.Moved ||
                                    response.StatusCode == HttpStatusCode.MovedPermanently)
                                {
                                    var headers = response.Headers;

                                    if (headers != null && null != headers.Location)
                                    {
                                        if (headers.Location.IsAbsoluteUri)
                                        {
                                            testUrl = headers.Location.AbsoluteUri;
                                        }
                                        else
                                        {
                                            // A relative Location is resolved against the URL just
                                            // requested, keeping its scheme and host.
                                            testUrl = new Uri(new Uri(testUrl), headers.Location).AbsoluteUri;
                                        }
                                    }
                                    else
                                    {
                                        // A 301 without a Location header leaves the result null.
                                        break;
                                    }
                                }
                                else
                                {
                                    redirectedUrl = testUrl;
                                    break;
                                }
                            }
                        } while (true);
                    }
                }
                catch (Exception)
                {
                    //ignore
                }
            }

            return redirectedUrl;
        }
    }
}
