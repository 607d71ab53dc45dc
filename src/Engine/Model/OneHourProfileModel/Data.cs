/*
 * Static choice lists for the load profile 2 page. Each choice is an enum value mapped to its
 * display text: the period filter in one table and the capture interval in minutes in the other.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.OneHourProfileModel
{
    public static class Data
    {
        /// <summary>
        /// Enum numbers and dictionary order differ only at the start. ALL is 0 and CUSTOM is 1,
        /// but CUSTOM is listed first, so display index 0 is CUSTOM and index 1 is ALL. From
        /// PREVIOUS_DAY (2) on, the index equals the enum value.
        /// </summary>
        public enum ComboBoxPeriodEnum { ALL, CUSTOM, PREVIOUS_DAY, CURRENT_DAY, LAST_3_DAYS, LAST_7_DAYS, LAST_30_DAYS, LAST_3_MONTHS };
        /// <summary>
        /// Maps each period choice to the text shown for it, in display order; the page selects
        /// index 3, "Текущие сутки".
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodProfileDayProfile
            = new Dictionary<object, string>()
            {
                { ComboBoxPeriodEnum.CUSTOM, "Пользовательский"},
                { ComboBoxPeriodEnum.ALL, "Все записи" },
                { ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки" },
                { ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки" },
                { ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток" },
                { ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток" },
                { ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток" },
                { ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца" },
            };

        /// <summary>
        /// The enum number is the entry's position, not its minutes. MIN_15 is 5 and shows "15", so
        /// minutes must be read from the text.
        /// </summary>
        public enum ComboBoxCaptureEnum { MIN_1, MIN_2, MIN_3, MIN_5, MIN_10, MIN_15, MIN_20, MIN_30, MIN_60 };
        /// <summary>
        /// Keys are boxed enum values, so a lookup needs the enum itself: a plain int 5 does not
        /// match MIN_15.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodCapture
            = new Dictionary<object, string>()
            {
                { ComboBoxCaptureEnum.MIN_1, "1" },
                { ComboBoxCaptureEnum.MIN_2, "2"},
                { ComboBoxCaptureEnum.MIN_3, "3" },
                { ComboBoxCaptureEnum.MIN_5, "5" },
                { ComboBoxCaptureEnum.MIN_10, "10" },
                { ComboBoxCaptureEnum.MIN_15, "15" },
                { ComboBoxCaptureEnum.MIN_20, "20" },
                { ComboBoxCaptureEnum.MIN_30, "30" },
                { ComboBoxCaptureEnum.MIN_60, "60" },
            };
    }
}
