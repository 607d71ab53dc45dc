/*
 * Lists the period choices for the self-diagnostics journal and the Russian captions a combo box
 * shows for them.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.SelfDiagnosticsJournal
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
            LAST_3_MONTHS,
        }

        /// <summary>
        /// Keys are boxed enum values, so a lookup must pass a ComboBoxPeriodEnum. A plain int such
        /// as 1 does not equal CUSTOM and misses. Each of the eight enum members has a caption.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodProfileDayProfile = new Dictionary<object, string>
        {
            {ComboBoxPeriodEnum.CUSTOM, "Пользовательский"},
            {ComboBoxPeriodEnum.ALL, "Все записи"},
            {ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки"},

            {ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки"},
            {ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток"},
            {ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток"},
            {ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток"},
            {ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца"}
        };
    }
}
