using System;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.MarkupExtensions
{
    [ContentProperty(nameof(Source))]
    public class SvgImageResourceExtension : IMarkupExtension
    {
        private static readonly string ImageResourcePrefix = $"resource://{nameof(MIDAVO)}.{nameof(Digital)}.{nameof(Ralvador)}.{nameof(Mobile)}.{nameof(Core)}.{nameof(UI)}.Resources.Assets.Svg";
        private static readonly Assembly Assembly = UI.Resources.AssemblyProvider.Value;

        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(Source);
        }

        public static string ProvideValue(string resourceName)
        {
            string result = null;
            // A null or empty name returns null and builds no URI.
            if (!string.IsNullOrEmpty(resourceName))
            {
                result = $"{ImageResourcePrefix}.{resourceName}";

                // The suffix test ignores case, so "Icon.SVG" is kept as it is and "icon" becomes
                // "…Svg.icon.svg".
                if (!result.EndsWith(".svg", true, CultureInfo.InvariantCulture))
                {
                    result += ".svg";
                }

                // This gives, for example, "…Svg.icon.svg?assembly=" followed by the assembly's
                // full name.
                result = $"{result}?assembly={Assembly.FullName}";
            }

            return result;
        }
    }
}
