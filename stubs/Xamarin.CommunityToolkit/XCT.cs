// Stand-in of the Xamarin.CommunityToolkit package for this machine, written from the app's calls.
namespace Xamarin.CommunityToolkit.Helpers
{
    /// <summary>The toolkit's start call (XCTInitCaller in the app's projects); this stand-in has nothing to set up.</summary>
    public static class XCT
    {
        public static void Init()
        {
        }
    }
}

// The app imports these namespaces without calling anything in them; a type keeps them present.
namespace Xamarin.CommunityToolkit.Extensions
{
    internal static class NamespacePresent
    {
    }
}

namespace Xamarin.CommunityToolkit.UI.Views
{
    internal static class NamespacePresent
    {
    }
}
