// Stand-in of the Xamarin.FFImageLoading.Svg.Forms package for this machine, written from the app's calls.
using System.Collections.Generic;
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    /// <summary>A CachedImage of an SVG; ReplaceStringMap holds text replacements (e.g. colours) for the SVG source.</summary>
    public class SvgCachedImage : CachedImage
    {
        public Dictionary<string, string> ReplaceStringMap { get; set; } = new Dictionary<string, string>();
    }
}
