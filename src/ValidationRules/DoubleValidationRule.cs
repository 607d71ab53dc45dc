/*
 * Validates a decimal string that has exactly one digit before a single point and then lies in the
 * inclusive range MinValue to MaxValue.
 */
using System.Globalization;
using System.Windows.Controls;
using System.Linq;

namespace BrareLix.ValidationRules
{
    public class DoubleValidationRule : ValidationRule
    {
        public double MinValue { get; set; }
        public double MaxValue { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string strValue = value as string;
            double doubleValue;

            // The text must parse under the binding culture, have '.' as its second character and
            // contain only one '.'. For example "3.25" passes this step, while "12.5", "3,25" and
            // "3" fail.
            if (!double.TryParse(strValue, NumberStyles.Any, cultureInfo, out doubleValue) ||
                strValue.Length <= 1 || strValue[1] != '.' ||
                strValue.Count(c => c == '.') > 1)
            {
                return new ValidationResult(false, "Введите число с одной точкой на второй позиции.");
            }

            if (doubleValue < MinValue || doubleValue > MaxValue)
            {
                return new ValidationResult(false, $"Значение должно быть между {MinValue} и {MaxValue}.");
            }

            return ValidationResult.ValidResult;
        }
    }
}
