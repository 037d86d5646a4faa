using System;
using System.Globalization;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.MarkupExtensions;
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Converters
{
    /// <summary>
    /// Turns a bound SVG name (e.g. "ic_permissions") into the resource address that
    /// SvgImageResourceExtension gives for it in XAML.
    /// </summary>
    public class SvgImageResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return SvgImageResourceExtension.ProvideValue(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
