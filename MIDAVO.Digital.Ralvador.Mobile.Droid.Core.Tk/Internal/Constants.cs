/*
 * Holds one internal string constant, IpId, for use within this assembly.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal
{
    internal static class Constants
    {
        public const string IpId = "wma.oauth";
    }
}
