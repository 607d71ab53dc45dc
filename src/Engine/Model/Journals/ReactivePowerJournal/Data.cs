/*
 * Lists the period choices for a combo box: an enum of periods and a dictionary mapping each value
 * to its Russian label.
 */
namespace BrareLix.Engine.Model.Journals.ReactivePowerJournal
{
    public class Data
    {
        public Data() { }
        /// <summary>
        /// The keys are object, so a lookup must use the boxed enum itself; an int such as 0 will
        /// not match ALL. CUSTOM is inserted first even though ALL has the value 0.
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
