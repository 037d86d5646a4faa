/*
 * Loads an image into an ImageView through FFImageLoading's ImageService, and the shape of the
 * string picks the source. An empty string falls back to the default compiled resource or clears
 * the view. A string starting with "http" loads as a URL, a path that exists on disk loads as a
 * file, and anything else loads as a compiled resource. When a default image is given, URL and
 * file loads also get a circular crop with a border.
 */
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using System;
using System.IO;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions
{
    public static class ImageViewExtensions
    {
        public static void FFLoad(this ImageView imageView, string image, string defaultImage = null)
        {
            if (string.IsNullOrEmpty(image))
            {
                if (!string.IsNullOrEmpty(defaultImage))
                {
                    ImageService.Instance.LoadCompiledResource(defaultImage).Into(imageView);
                }
                else
                {
                    // With neither image nor default, any previous image is removed so the view
                    // shows nothing.
                    imageView.SetImageDrawable(null);
                }
            }
            else if (image.StartsWith("http", StringComparison.Ordinal))
            {
                //Web URL
                if (!string.IsNullOrEmpty(defaultImage))
                {
                    // For URLs and files, a non-empty defaultImage only switches on the circular
                    // crop; it is not loaded as a fallback here.
                    ImageService.Instance.LoadUrl(image).Error((_) =>
                    {
                    }).Transform(new CircleTransformation()
                    {
                        BorderHexColor = "#646363",
                        BorderSize = 8d
                    }).Into(imageView);
                }
                else
                {
                    ImageService.Instance.LoadUrl(image).Into(imageView);
                }
            }
            else if (File.Exists(image))
            {
                //Local phone Image (Saved Location)
                if (!string.IsNullOrEmpty(defaultImage))
                {
                    ImageService.Instance.LoadFile(image).Transform(new CircleTransformation()
                    {
                        BorderHexColor = "#646363",
                        BorderSize = 8d
                    }).Into(imageView);
                }
                else
                {
                    ImageService.Instance.LoadFile(image).Into(imageView);
                }
            }
            else
            {
                //local resource
                ImageService.Instance.LoadCompiledResource(image).Into(imageView);
            }
        }
    }
}
