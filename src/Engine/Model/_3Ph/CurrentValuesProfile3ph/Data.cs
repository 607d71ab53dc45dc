/*
 * Supplies the choices for two combo boxes, reading periods and capture intervals, each as an enum
 * plus a lookup from enum value to display text.
 */
using System.Collections.Generic;
using System.Windows.Threading;

namespace BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph
{
    public class Data
    {

        public Data()
        {

        }


        public enum ComboBoxPeriodEnum
        {
            ALL = 0,
            CUSTOM = 1,
            PREVIOUS_DAY = 2,
            CURRENT_DAY = 3,
            LAST_3_DAYS = 4,
            LAST_7_DAYS = 5,
            LAST_30_DAYS = 6,
            LAST_3_MONTHS = 7
        }

        /// <summary>
        /// Keys are boxed enum values, so a lookup must pass the enum itself: a plain int such as 1
        /// does not equal ComboBoxPeriodEnum.CUSTOM and is not found.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriod = new Dictionary<object, string>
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

        public enum ComboBoxCaptureEnum
        {
            MIN_1 = 0,
            MIN_2 = 1,
            MIN_3 = 2,
            MIN_5 = 3,
            MIN_10 = 4,
            MIN_15 = 5,
            MIN_20 = 6,
            MIN_30 = 7,
            MIN_60 = 8
        }

        /// <summary>
        /// Enum values are list positions, not minutes: MIN_5 is 3 and maps to the text "5", so
        /// code that needs the number of minutes must parse the text rather than cast the enum.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodCapture = new Dictionary<object, string>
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
