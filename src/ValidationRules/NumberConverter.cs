/*
 * One-way converter that shows whole doubles with two decimal places and passes every other value
 * through unchanged.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace BrareLix.ValidationRules
{
    public class NumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double)
            {
                double doubleValue = (double)value;
                // For example 5.0 becomes "5.00", while 5.25 is returned as the double itself.
                // ToString uses the current thread culture here, not the culture argument.
                if (doubleValue % 1 == 0) // Проверяем, является ли число целым
                {
                    return doubleValue.ToString("0.00");
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion back to the source is not supported, so the converter suits one-way
            // bindings only.
            throw new NotSupportedException();
        }
    }
}
