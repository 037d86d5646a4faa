/*
 * Produces a client access token for the current user from the user service and a token exchange.
 * Failed steps are reported to analytics, and the method returns null instead of throwing.
 */
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Auth
{
    /// <summary>
    /// Builds a client token in three steps: load the user, get an id token for their ObrevanUserId,
    /// then exchange it.
    /// </summary>
    public class ObrevanAccessTokenProvider : IObrevanAccessTokenProvider
    { 
        private readonly IUserService _userService;
        private readonly IAnalyticsService _analyticsService;

        public ObrevanAccessTokenProvider(IUserService userService, IAnalyticsService analyticsService)
        {
            _userService = userService; 
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The argument is not used. The result is null when there is no user service, no user
        /// model, an empty id token or an empty exchange result, or when any step throws. A missing
        /// service or user model is not tracked; a thrown exception is tracked as is.
        /// </summary>
        public async Task<string> RefreshTokenAsync(string obsolete)
        {
            string clientToken = null;

            if (_userService != null)
            {
                try
                {
                    var userResult = await _userService.GetUserAsync();
                    if (userResult.Model != null)
                    {
                        var userId = userResult.Model.ObrevanUserId;
                        var tokenSr = await _userService.AcquireIdToken(userId);
                        if (!string.IsNullOrEmpty(tokenSr.Model))
                        {
                            // Creates a fresh manager per call and runs it without cancellation,
                            // so the exchange continues until it completes or throws.
                            var tokenExchangeManager = new ObrevanTokenExchangeManager();
                            clientToken = await tokenExchangeManager.ExchangeTokenAsync(tokenSr.Model, CancellationToken.None);
                            if (string.IsNullOrEmpty(clientToken))
                            {
                                // The message carries the user id; the token itself is never
                                // included.
                                _analyticsService.TrackError(new System.Exception($"access token refresh failed for user {userId}"));
                            }
                        }
                        else
                        {
                            _analyticsService.TrackError(new System.Exception($"idToken refresh failed for user {userId}"));
                        }
                    }
                }
                catch (System.Exception e)
                {
                    _analyticsService.TrackError(e);
                }
            }

            return clientToken;
        }
    }
}
