/*
 * Holds the exit tangent journal's period filter: an enum of period kinds and the Russian label
 * for each kind.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.ExitTangentJournal
{
    public class Data
    {
        public static Dictionary<object, string> ComboBoxPeriodProfileDayProfile = new Dictionary<object, string>()
        {
            { ComboBoxPeriodEnum.CUSTOM , "Пользовательский"},
            { ComboBoxPeriodEnum.ALL , "Все записи"},
            { ComboBoxPeriodEnum.PREVIOUS_DAY , "Предыдущие сутки"},
            { ComboBoxPeriodEnum.CURRENT_DAY , "Текущие сутки"},
            { ComboBoxPeriodEnum.LAST_3_DAYS , "Последние 3 суток"},
            { ComboBoxPeriodEnum.LAST_7_DAYS , "Последние 7 суток"},
            { ComboBoxPeriodEnum.LAST_30_DAYS , "Последние 30 суток"},
            { ComboBoxPeriodEnum.LAST_3_MONTHS , "Последние 3 месяца"},
        };

        /// <summary>
        /// Implicit values run from ALL at 0 to LAST_3_MONTHS at 7. The dictionary entries are in a
        /// different order, with CUSTOM before ALL.
        /// </summary>
        public enum ComboBoxPeriodEnum
        {
            ALL,
            CUSTOM,
            PREVIOUS_DAY,
            CURRENT_DAY,
            LAST_3_DAYS,
            LAST_7_DAYS,
            LAST_30_DAYS,
            LAST_3_MONTHS,
        }
    }
}
