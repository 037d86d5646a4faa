using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    /// <summary>
    /// Community Toolkit Internal caller to initialize the toolkit in an app project
    /// </summary>
    internal sealed class XCTInitCaller
    {
        /// <summary>
        /// This must run before any toolkit feature is used.
        /// </summary>
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
