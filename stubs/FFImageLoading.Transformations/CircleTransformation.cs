// Stand-in of the Xamarin.FFImageLoading.Transformations package for this machine, written from the app's calls.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    /// <summary>Crops an image to a circle, with an optional border of the given size and colour.</summary>
    public class CircleTransformation : ITransformation
    {
        public double BorderSize { get; set; }

        public string BorderHexColor { get; set; }
    }
}
