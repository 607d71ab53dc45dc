using System.Collections.Generic;

namespace BrareLix.Engine.Model.MonthProfile
{
    public class Data
    {
        /// <summary>
        /// Order matters: the ordinal is the column offset used by the profile parser, SUM at 0
        /// through TARIFF4 at 4.
        /// </summary>
        public enum TariffType
        {
            SUM,
            TARIFF1,
            TARIFF2,
            TARIFF3,
            TARIFF4
        }

        public static Dictionary<object, string> ComboBoxTariffType = new Dictionary<object, string> {
            { TariffType.SUM, "Суммарная энергия" },
            { TariffType.TARIFF1, "Тариф 1" },
            { TariffType.TARIFF2, "Тариф 2" },
            { TariffType.TARIFF3, "Тариф 3" },
            { TariffType.TARIFF4, "Тариф 4" }};

        public enum ComboBoxPeriodEnum{
            ALL,
            CUSTOM,
            PREVIOUS_DAY,
            CURRENT_DAY,
            LAST_3_DAYS,
            LAST_7_DAYS,
            LAST_30_DAYS,
            LAST_3_MONTHS
        }

        /// <summary>
        /// Keys are listed in display order, which differs from the enum order; the page selects
        /// index 7, "Последние 3 месяца".
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodProfileDayProfile = new Dictionary<object, string> {
            { ComboBoxPeriodEnum.CUSTOM, "Пользовательский" },
            { ComboBoxPeriodEnum.ALL, "Все записи" },
            { ComboBoxPeriodEnum.PREVIOUS_DAY, "Предыдущие сутки" },
            { ComboBoxPeriodEnum.CURRENT_DAY, "Текущие сутки" },
            { ComboBoxPeriodEnum.LAST_3_DAYS, "Последние 3 суток" },
            { ComboBoxPeriodEnum.LAST_7_DAYS, "Последние 7 суток" },
            { ComboBoxPeriodEnum.LAST_30_DAYS, "Последние 30 суток" },
            { ComboBoxPeriodEnum.LAST_3_MONTHS, "Последние 3 месяца" }
        };
    }
}
