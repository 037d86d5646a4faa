// Stand-in of the Xamarin.FFImageLoading package's Android part for this machine: a load request
// put into an ImageView (on the Android stand-in) names its source on the view; a URL is not
// fetched.
using Android.Widget;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public static class TaskParameterPlatformExtensions
    {
        public static void Into(this TaskParameter parameters, ImageView imageView)
        {
            imageView.ImageSource = parameters.Path;
            ImageService.Instance.MemoryCache[parameters.Path] = parameters;
        }
    }
}
