/*
 * Holds lookup tables that map enum members to the display labels of two combo boxes: a reporting
 * period and a capture interval.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.CurrentValues.InstanceValues
{
    public class Data
    {
        /// <summary>
        /// Keys are boxed enum values, so a lookup with a plain int such as 0 misses, because a
        /// boxed int never equals a boxed ComboBoxPeriodEnum.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriod = new Dictionary<object, string> {
           {ComboBoxPeriodEnum.CUSTOM, "Пользовательский"},
           {ComboBoxPeriodEnum.ALL, "Все записи"},
           {ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки"},
           {ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки"},
           {ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток"},
           {ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток"},
           {ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток"},
           {ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца"}

        };

        /// <summary>
        /// ALL is the first member and so has the value 0, although ComboBoxPeriod lists CUSTOM
        /// first. Code that relies on these members should use the enum, not the table order.
        /// </summary>
        public enum ComboBoxPeriodEnum
        {
            ALL, CUSTOM, PREVIOUS_DAY, CURRENT_DAY, LAST_3_DAYS,LAST_7_DAYS,LAST_30_DAYS,LAST_3_MONTHS
        }

       

        /// <summary>
        /// Keys come from the capture enum in UserLoadProfile.Data. Each label is the digits of its
        /// member name, from "1" to "60".
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodCapture = new Dictionary<object, string> {
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_1, "1"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_2, "2"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_3, "3"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_5, "5"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_10, "10"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_15, "15"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_20, "20"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_30, "30"},
           {UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_60, "60"}

        };

    }
}
