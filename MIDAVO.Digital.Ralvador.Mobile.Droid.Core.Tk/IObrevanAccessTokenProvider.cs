using System.Threading.Tasks;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk
{
    public interface IObrevanAccessTokenProvider
    {
        /// <summary>
        /// Returns a new access token for the given Obrevan user id.
        /// </summary>
        Task<string> RefreshTokenAsync(string obrevanUserId);
    }
}
