/*
 * Maps a bound value to a digital key icon name: a boolean true gives the ok icon, false the
 * warning icon, and any non-boolean value, null included, the unknown icon.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Vehicle.Converters
{
    public class DigitalKeyIconConverter : IValueConverter
    {
        private const string IconUnknown = "ic_digital_key_unknown_18";
        private const string IconOk = "ic_digital_key_ok_18";
        private const string IconWarning = "ic_digital_key_warning_18";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int hasValue = 0;
            bool isAvailable = default;
            if (value is bool)
            {
                isAvailable = (bool)value;
                hasValue = 1;
            } else hasValue = 0;

            // hasValue is non-zero only when the input was a boolean, so true and false never fall
            // through to the unknown icon.
            if (hasValue != 0)
            {
                return isAvailable ? IconOk : IconWarning;
            }

            return IconUnknown;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The conversion runs one way only, so binding back to the source throws.
            throw new NotSupportedException();
        }
    }
}
