/*
 * Supplies the Russian display labels for the power-journal period combo box, keyed by a period
 * enum.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.ControlPowerJournal
{
    public class Data
    {
        /// <summary>
        /// Keys are boxed enum values, so lookups must pass ComboBoxPeriodEnum rather than
        /// integers. The entries list CUSTOM before ALL, although ALL has the lower value.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodProfileDayProfile = new Dictionary<object, string>
        {
            { ComboBoxPeriodEnum.CUSTOM, "Пользовательский" },
            { ComboBoxPeriodEnum.ALL, "Все записи" },
            { ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки" },
            { ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки" },
            { ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток" },
            { ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток" },
            { ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток" },
            { ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца" },
        };

        /// <summary>
        /// The values 0 to 7 are identifiers, not day counts; for example, LAST_7_DAYS is 5.
        /// </summary>
        public enum ComboBoxPeriodEnum
        {
            ALL = 0,
            CUSTOM = 1,
            PREVIOUS_DAY = 2,
            CURRENT_DAY = 3,
            LAST_3_DAYS = 4,
            LAST_7_DAYS = 5,
            LAST_30_DAYS = 6,
            LAST_3_MONTHS = 7,
        }
    }

}
