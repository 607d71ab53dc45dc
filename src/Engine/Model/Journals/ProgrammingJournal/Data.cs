/*
 * Provides the combo box period choices: an enum of periods and a dictionary giving each value its
 * Russian label.
 */
namespace BrareLix.Engine.Model.Journals.ProgrammingJournal
{
    public class Data
    {
        public Data() { }
        /// <summary>
        /// Object-typed keys match only a boxed value of this enum, not its underlying int. CUSTOM
        /// comes first in the initializer while ALL has value 0.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodProfileDayProfile = new Dictionary<object, string>()
        {
            { ComboBoxPeriodEnum.CUSTOM, "Пользовательский"},
            { ComboBoxPeriodEnum.ALL, "Все записи"},
            { ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки"},
            { ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки"},
            { ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток"},
            { ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток"},
            { ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток"},
            { ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца" },
        };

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
