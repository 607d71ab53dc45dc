/*
 * Holds the choices and display labels for two combo boxes of the current-values profile view: a
 * period filter and a capture period in minutes.
 */
namespace BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile
{
    public class Data
    {
        public enum ComboBoxPeriodEnum
        {
            ALL,
            CUSTOM,
            PREVIOUS_DAY,
            CURRENT_DAY,
            LAST_3_DAYS,
            LAST_7_DAYS,
            LAST_30_DAYS,
            LAST_3_MONTHS
        }

        public enum ComboBoxCaptureEnum
        {
            MIN_1, MIN_2, MIN_3, MIN_5, MIN_10, MIN_15, MIN_20, MIN_30, MIN_60
        }

        /// <summary>
        /// Keys are typed object, so lookups must pass the boxed enum member; a plain int of the
        /// same value is a different key and will not match. Labels are Russian display text.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriod = new Dictionary<object, string>()
        {
            { ComboBoxPeriodEnum.CUSTOM, "Пользовательский" },
            { ComboBoxPeriodEnum.ALL, "Все записи" },
            { ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки" },
            { ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки" },
            { ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток" },
            { ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток" },
            { ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток" },
            { ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца" }
        };

        /// <summary>
        /// Values are minute counts as text, e.g. MIN_15 maps to "15"; the enum names and these
        /// labels are kept in step by hand.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodCapture = new Dictionary<object, string>()
        {
            { ComboBoxCaptureEnum.MIN_1, "1" },
            { ComboBoxCaptureEnum.MIN_2, "2" },
            { ComboBoxCaptureEnum.MIN_3, "3" },
            { ComboBoxCaptureEnum.MIN_5, "5" },
            { ComboBoxCaptureEnum.MIN_10, "10" },
            { ComboBoxCaptureEnum.MIN_15, "15" },
            { ComboBoxCaptureEnum.MIN_20, "20" },
            { ComboBoxCaptureEnum.MIN_30, "30" },
            { ComboBoxCaptureEnum.MIN_60, "60" }
        };
    }
}
