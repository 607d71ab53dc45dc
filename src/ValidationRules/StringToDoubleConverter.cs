/*
 * Converts doubles to invariant-culture text for display and parses edited text back. A comma is
 * accepted as the decimal separator.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BrareLix.ValidationRules
{
    public class StringToDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double)
            {
                // Shows up to nine decimal places with no trailing zeros, so 2.5 becomes "2.5" and
                // 3.0 becomes "3". A value that is not a double shows as an empty string.
                return ((double)value).ToString("0.#########", CultureInfo.InvariantCulture);
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string strValue = value as string;
            if (strValue != null)
            {
                // Заменяем запятую на точку
                strValue = strValue.Replace(',', '.');

                // Only a decimal point is allowed: no sign, exponent or thousands grouping. So
                // "1,5" becomes 1.5, while "-1" or "1,000.5" (which becomes "1.000.5") fail and
                // return UnsetValue, which WPF treats as a failed conversion.
                if (double.TryParse(strValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double result))
                {
                    return result;
                }
            }
            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
