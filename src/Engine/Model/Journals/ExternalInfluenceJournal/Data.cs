/*
 * Holds the period choices for a combo box: an enum of periods and a dictionary that maps each
 * enum value to its Russian display label.
 */
namespace BrareLix.Engine.Model.Journals.ExternalInfluenceJournal
{
    public class Data
    {
        public Data() { }
        /// <summary>
        /// Keys are typed object, so a lookup must pass the boxed value of this exact enum; a plain
        /// int 0 will not find the ALL entry. CUSTOM is listed first here even though ALL has value
        /// 0 and CUSTOM has value 1.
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
