// Stand-in of the Xamarin.FFImageLoading.Forms package's Android renderer for this machine: its
// start-up call only (the Forms stand-in draws nothing).
namespace FFImageLoading.Forms.Platform
{
    public class CachedImageRenderer
    {
        public static bool Initialized { get; private set; }

        public static void Init(bool? enableFastRenderer) => Initialized = true;
    }
}
