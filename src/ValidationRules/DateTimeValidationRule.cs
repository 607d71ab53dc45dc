/*
 * Accepts a value only when its text parses exactly as "dd.MM.yyyy HH:mm" under the binding's
 * culture. A seconds part, a one-digit day or a missing leading zero on the hour all fail.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace BrareLix.ValidationRules
{
    public class DateTimeValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            DateTime dateTimeValue;

            if (!DateTime.TryParseExact(value.ToString(), "dd.MM.yyyy HH:mm", cultureInfo, DateTimeStyles.None, out dateTimeValue))
            {
                return new ValidationResult(false, "Неверный формат даты и времени. Используйте формат dd.MM.yyyy HH:mm");
            }

            return ValidationResult.ValidResult;
        }
    }
}
