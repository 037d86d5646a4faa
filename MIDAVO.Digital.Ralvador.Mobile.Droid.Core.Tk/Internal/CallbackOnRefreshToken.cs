using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal {
    /// <summary>
    /// Lets the wrapper library ask the managed token provider for a fresh access token for a user
    /// id.
    /// </summary>
    internal class CallbackOnRefreshToken : Java.Lang.Object, Com.Ralvador.Tapkeywrapperlib.IFunc {
        readonly IObrevanAccessTokenProvider _obrevanAccessTokenProvider;

        public CallbackOnRefreshToken(IObrevanAccessTokenProvider tokenProvider) {
            _obrevanAccessTokenProvider = tokenProvider;
        }

        /// <summary>
        ///  Refreshes the access token of the given user.
        /// </summary>
        /// <param name="obrevanUserId">User id whose access token needs to be refreshed.</param>
        /// <returns>The new access token.</returns>
        public Java.Lang.Object Invoke(Java.Lang.Object obrevanUserId) {
            string accessToken = null;
            if (_obrevanAccessTokenProvider != null) {
                try {
                    // Blocks the calling thread until the refresh task completes. Any failure,
                    // including a cast failure on the user id, leaves the token null.
                    accessToken = _obrevanAccessTokenProvider.RefreshTokenAsync((string)obrevanUserId).Result;
                }
                catch (System.Exception) {
                }
            }
            return (Java.Lang.Object)accessToken;
        }
    }
}
