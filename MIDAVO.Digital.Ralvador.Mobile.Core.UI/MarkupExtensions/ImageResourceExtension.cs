/*
 * Resolves image names, given in XAML or passed to the static method, to embedded resources in
 * this assembly under a fixed Img folder prefix. Names without a .png or .jpg suffix are treated
 * as JPEG files.
 */
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.MarkupExtensions
{
    [ContentProperty(nameof(Source))]
    public class ImageResourceExtension : IMarkupExtension
    {
        private static readonly string ImageResourcePrefix = $"{nameof(MIDAVO)}.{nameof(Digital)}.{nameof(Ralvador)}.{nameof(Mobile)}.{nameof(Core)}.{nameof(UI)}.Resources.Img";
        private static readonly Assembly Assembly = typeof(ImageResourceExtension).GetTypeInfo().Assembly;

        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(Source);
        }

        public static ImageSource ProvideValue(string resourceName)
        {
            ImageSource result = null;

            // A null or empty name returns a null ImageSource and no lookup is made.
            if (!string.IsNullOrEmpty(resourceName))
            {
                var resource = $"{ImageResourcePrefix}.{resourceName}";

                // The suffix test is case-sensitive, so "logo" becomes "…Resources.Img.logo.jpg"
                // and "logo.PNG" becomes "logo.PNG.jpg".
                if (!resourceName.EndsWith(".png") && !resourceName.EndsWith(".jpg"))
                {
                    resource += ".jpg";
                }

                result = ImageSource.FromResource(resource, Assembly);
            }

            return result;
        }
    }
}
