/*
 * Defines the choices for a journal period selector and the Russian label shown for each.
 */
using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.VoltageJournal
{
    public class Data
    {
        /// <summary>
        /// Keys are typed as Object, so a lookup must pass a boxed ComboBoxPeriodEnum; a plain int
        /// with the same numeric value does not match.
        /// </summary>
        public static Dictionary<Object, String> ComboBoxPeriodProfileDayProfile = new Dictionary<Object, String>()
        {
            { ComboBoxPeriodEnum.CUSTOM, "Пользовательский" },
            { ComboBoxPeriodEnum.ALL, "Все записи" },
            { ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки" },
            { ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки" },
            { ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток" },
            { ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток" },
            { ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток" },
            { ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца" },
            { ComboBoxPeriodEnum.LAST_6_MONTHS, "Последние 6 месяцев" },
        };

        /// <summary>
        /// ALL is the first member, value 0, so it is the default of an unset ComboBoxPeriodEnum,
        /// even though the dictionary above lists CUSTOM before it.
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
            LAST_6_MONTHS,
        }
    }
}
