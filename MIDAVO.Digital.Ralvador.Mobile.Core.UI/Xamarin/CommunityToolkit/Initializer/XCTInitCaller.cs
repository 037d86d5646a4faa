/*
 * Exposes the community toolkit's XCT.Init call through an instance method.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
