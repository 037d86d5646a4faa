/*
 * Supplies the Android step of interactive MSAL sign-in for a base token provider that does the
 * rest. The prompt is attached to the current foreground activity from Xamarin.Essentials. When an
 * authority is given, the call also sets that authority, the requested prompt and the system
 * browser instead of an embedded web view.
 */
using Android.App;
using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;
using Xamarin.Essentials;


namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Auth
{
    public class B2CTokenProvider : B2CTokenProviderBase
    {
        #region Constructor

        public B2CTokenProvider(IConfigurationService configurationService, IAnalyticsService analyticsService) : base(configurationService, analyticsService)
        {}


        #endregion


        #region Overrides

        /// <summary>
        /// Returns null without prompting when no activity is current, so callers must handle a
        /// null result.
        /// </summary>
        protected override async Task<AuthenticationResult> AcquireTokenInteractiveOnPlatformAsync(IEnumerable<string> scopes, string authority, Prompt prompt)
        {
            AuthenticationResult result = null;
            var activity = Xamarin.Essentials.Platform.CurrentActivity;
            if (activity != null)
            {
                if (!string.IsNullOrEmpty(authority))
                {
                    result = await PublicClientApplication.AcquireTokenInteractive(scopes)
                        .WithParentActivityOrWindow(activity)
                        .WithAuthority(authority, true)
                        .WithPrompt(prompt)
                        .WithUseEmbeddedWebView(false)
                        .ExecuteAsync();
                }
                else
                {
                    // With no authority, only the parent activity is set, so the authority and
                    // prompt come from MSAL's defaults for this client.
                    result = await PublicClientApplication.AcquireTokenInteractive(scopes)
                        .WithParentActivityOrWindow(activity)
                        .ExecuteAsync();
                }
            }

            return result;
        }

        #endregion
    }
}
