/*
 * Multiplies a bound value by the numeric converter parameter. If either one can't be turned into
 * a double, the value is returned unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Converters
{
    public class MultiplyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = value;
            try
            {
                var first = System.Convert.ToDouble(value);
                // The parameter is parsed with invariant culture, so XAML text like "0.5" reads
                // the same on every device. The value is parsed with the current culture. For
                // example, value 4 with parameter "0.5" gives 2.0.
                var second = System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
                result = first * second;
            }
            catch (Exception)
            {
                // Keep the value as is.
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
