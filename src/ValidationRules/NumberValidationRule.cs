/*
 * Checks that a value's text is an integer and lies in the inclusive range MinValue to MaxValue,
 * with zero always allowed.
 */
using System.Globalization;
using System.Windows.Controls;

namespace BrareLix.ValidationRules
{
    public class NumberValidationRule : ValidationRule
    {
        public int MinValue { get; set; }
        public int MaxValue { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int intValue;

            // Проверка на int
            if (!int.TryParse(value.ToString(), out intValue))
            {
                return new ValidationResult(false, "Значение должно быть целым числом.");
            }

            // Если значение равно 0, пропустить проверку диапазона
            if (intValue == 0)
            {
                // Zero returns before the range check, so with MinValue 1 and MaxValue 10 the
                // value "0" passes while "11" fails. int.TryParse here uses the current culture,
                // not cultureInfo.
                return ValidationResult.ValidResult;
            }
            else if (intValue < MinValue || intValue > MaxValue)
            {
                return new ValidationResult(false, $"Значение должно быть между {MinValue} и {MaxValue}.");
            }

            return ValidationResult.ValidResult;
        }

    }
}
