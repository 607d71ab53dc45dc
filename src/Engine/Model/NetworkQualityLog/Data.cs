using System.Collections.Generic;

namespace BrareLix.Engine.Model.NetworkQualityLog
{
    /// <summary>
    /// Period choices for the log filter and their display texts.
    /// </summary>
    public class Data
    {
        public enum ComboBoxPeriodEnum
        {
            CUSTOM,
            ALL,
            PREVIOUS_DAY,
            CURRENT_DAY,
            LAST_3_DAYS,
            LAST_7_DAYS,
            LAST_30_DAYS,
            LAST_3_MONTHS,
            LAST_6_MONTHS,
        }

        /// <summary>
        /// Keys are enum values boxed as object, so lookups must pass the enum, not an int.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodProfileDayProfile = new Dictionary<object, string>
        {
            {ComboBoxPeriodEnum.CUSTOM,"Пользовательский"},
            {ComboBoxPeriodEnum.ALL,"Все записи"},
            {ComboBoxPeriodEnum.PREVIOUS_DAY,"Предыдущие сутки"},
            {ComboBoxPeriodEnum.CURRENT_DAY,"Текущие сутки"},
            {ComboBoxPeriodEnum.LAST_3_DAYS,"Последние 3 суток"},
            {ComboBoxPeriodEnum.LAST_7_DAYS,"Последние 7 суток"},
            {ComboBoxPeriodEnum.LAST_30_DAYS,"Последние 30 суток"},
            {ComboBoxPeriodEnum.LAST_3_MONTHS,"Последние 3 месяца"},
            {ComboBoxPeriodEnum.LAST_6_MONTHS,"Последние 6 месяцев"},
        };
    }
}
