using Android.App;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.UI.Views;

namespace Xamarin.CommunityToolkit.Initializer
{
    /// <summary>
    ///     Gets the call to initialize the CommunityToolkit
    /// </summary>
    internal sealed class XCTInitCaller
    {
        /// <summary>
        ///     Call this within your mainActivity OnCreate
        /// </summary>
        public void CallInit()
        {
            // OnCreate runs again whenever an activity is recreated, so calling this there repeats
            // XCT.Init each time.
            XCT.Init();
        }
    }
}
