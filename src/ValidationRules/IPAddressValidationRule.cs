/*
 * Checks that a non-empty value has the shape of an IPv4 address followed by a colon and a port.
 */
using System.Globalization;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace BrareLix.ValidationRules
{
    public class IPAddressValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return new ValidationResult(false, "Адрес не может быть пустым.");
            }

            Regex regex = new Regex(@"^(?:[0-9]{1,3}\.){3}[0-9]{1,3}:[0-9]{1,5}$");
            if (!regex.IsMatch(value.ToString()))
            {
                return new ValidationResult(false, "Неверный формат адреса. Пример корректного адреса: 203.0.113.5:5001.");
            }

            return ValidationResult.ValidResult;
        }
    }
}
