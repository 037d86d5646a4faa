// Stand-in of the Branch deep-link SDK (Android part) for this machine: the app's start-up call
// only; links reach the app as intents, not through Branch's servers.
using Android.Content;

namespace BranchXamarinSDK
{
    public class BranchAndroid
    {
        private static BranchAndroid _instance;

        public static BranchAndroid GetAutoInstance(Context context) => _instance ??= new BranchAndroid();
    }
}
