/*
 * Describes the navigation menu of the three-phase meter window as plain TreeNode records, which
 * Trees.GetItems later turns into WPF TreeViewItems. Each node has a header (the Russian text
 * shown to the user), a name (copied to the item's Name) and, on page entries, a uid. Group nodes
 * that only hold children leave uid unset. The order of entries here is the order shown in the
 * menu, and nesting can go three levels deep, as under Energy/EnergyProfiles. name and uid are
 * independent strings and do not always match, for example GsmGprs_Upd against
 * Communications/GsmGprsUpd.
 */
using System.Collections.Generic;
using static BrareLix.Trees;

namespace BrareLix
{
    /// <summary>
    /// Holds no state; the menu is produced only by the static GetTree method.
    /// </summary>
    public class ThreePhaseTree
    {
        /// <summary>
        /// Builds a new list on every call, so a caller can change the returned nodes without
        /// affecting later callers.
        /// </summary>
        public static List<TreeNode> GetTree()
        {
            // The list has twelve top-level entries. Trees.GetItem makes a click on a group header
            // select the group's first child when nothing under it is selected, so the first child
            // listed in each group acts as that group's default page. Entries with a uid but no
            // children, such as DateTimeCheck or AccessSettings, are leaf pages at the top level.
            return new List<TreeNode>()
            {
                new TreeNode() {
                    // The uid prefix does not follow the tree nesting: children of CurrentValues
                    // use the ThreePhaseWindow prefix, and some entries under Energy,
                    // LoadManagement and ControlConfig do the same. Code that resolves pages from
                    // uid must therefore use the uid string itself, not the node's position in the
                    // tree.
                    header = "Текущие значения", name = "CurrentValues",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Мгновенные значения", name = "CurrentValuesThreePhaseNew", uid = "ThreePhaseWindow/CurrentValuesThreePhaseNew" },
                        new TreeNode() {header = "Профиль мгновенных значений", name = "CurrentValuesProfile3PhPage", uid = "ThreePhaseWindow/CurrentValuesProfile3PhPage"}
                    }
                },
                new TreeNode() { header = "Время", name = "DateTimeCheck", uid = "DateTimeCheck" },
                new TreeNode() {
                    header = "Тарифы", name = "Tariffs",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Активный календарь", name = "ActiveCalendarGX", uid = "Tariffs/ActiveCalendarGX" },
                        new TreeNode() { header = "Пассивный календарь", name = "PassiveCalendarGX", uid = "Tariffs/PassiveCalendarGX" },
                        new TreeNode() { header = "Специальные дни", name = "SpecialDaysDesignVersion", uid = "Tariffs/SpecialDaysDesignVersion" }
                    }
                },
                new TreeNode() {
                    header = "Коммуникация", name = "Communications",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Оптический порт", name = "HDLCPort1", uid = "Communications/HDLCPort1" },
                        new TreeNode() { header = "RS-485", name = "HDLCPort2", uid = "Communications/HDLCPort2" },
                        new TreeNode() { header = "GSM/GPRS", name = "GsmGprs_Upd", uid = "Communications/GsmGprsUpd" }
                    }
                },
                new TreeNode() {
                    header = "Энергия", name = "Energy",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Общие накопители", name = "EnergySum3PhNew", uid = "ThreePhaseWindow/EnergySum3PhNew" },
                        new TreeNode() {
                            header = "Профили энергии", name = "EnergyProfiles",
                            children = new List<TreeNode>() {
                                new TreeNode() { header = "Настраиваемый профиль 1", name = "UserProfile", uid = "Energy/EnergyProfiles/UserProfile" },
                                new TreeNode() { header = "Настраиваемый профиль 2", name = "OneHourNewPage", uid = "Energy/EnergyProfiles/OneHourNewPage" },
                                new TreeNode() { header = "Суточный профиль", name = "DayProfileNewPage", uid = "Energy/EnergyProfiles/DayProfileNewPage" },
                                new TreeNode() { header = "Месячный профиль", name = "MonthProfileNewPage", uid = "Energy/EnergyProfiles/MonthProfileNewPage" }
                            }
                        },
                    }
                },
                new TreeNode()
                {
                    header = "Качество сети", name = "PowerQuality",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Журнал качества сети", name = "NetworkQualityLogNew", uid = "PowerQuality/NetworkQualityLogNew" },
                        new TreeNode() { header = "Месячный журнал качества сети", name = "MonthlyPowerQualityMagazineNEW", uid = "PowerQuality/MonthlyPowerQualityMagazineNEW" }
                    }
                },
                new TreeNode()
                {
                    header = "События", name = "Events",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Журнал напряжений", name = "VoltageJournalNEW", uid = "Events/VoltageJournalNEW" },
                        new TreeNode() { header = "Журнал токов", name = "AmperageJournalNew", uid = "Events/AmperageJournalNew" },
                        new TreeNode() { header = "Журнал включений/выключений", name = "TurnOnOffJournalNew", uid = "Events/TurnOnOffJournalNew" },
                        new TreeNode() { header = "Журнал программирования", name = "ProgrammingJournalNew", uid = "Events/ProgrammingJournalNew" },
                        new TreeNode() { header = "Журнал коммуникационных событий", name = "CommunicationActionsJournalNew", uid = "Events/CommunicationActionsJournalNew" },
                        new TreeNode() { header = "Журнал внешних воздействий", name = "ExternalInfluenceJournalNew", uid = "Events/ExternalInfluenceJournalNew" },
                        new TreeNode() { header = "Журнал контроля доступа", name = "AccessControlJournalNew", uid = "Events/AccessControlJournalNew" },
                        new TreeNode() { header = "Журнал самодиагностики", name = "SelfDiagnosticsJournalNew", uid = "Events/SelfDiagnosticsJournalNew" },
                        new TreeNode() { header = "Журнал тангенса", name = "ReactivePowerJournalNew", uid = "Events/ReactivePowerJournalNew" },
                        new TreeNode() { header = "Журнал коррекции времени", name = "TimeChangeJournalNew", uid = "Events/TimeChangeJournalNew" },
                        new TreeNode() { header = "Журнал контроля мощности", name = "ControlPowerJournalNew", uid = "Events/ControlPowerJournalNew" },
                        new TreeNode() { header = "Журнал контроля блокиратора реле нагрузки", name = "LoadRelayBlockerLogNew", uid = "Events/LoadRelayBlockerLogNew" },
                        new TreeNode() { header = "Журнал выхода тангенса за порог на интервале интегрирования", name = "ExitTangentJournalNew", uid = "Events/ExitTangentJournalNew" }
                    }
                },
                new TreeNode()
                {
                     header = "Управление нагрузкой", name = "LoadManagement",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Управление реле", name = "RelayControlPage", uid = "LoadManagement/RelayControlPage" },
                        new TreeNode() { header = "Ограничители", name = "LimitersListThreePhase", uid = "ThreePhaseWindow/LimitersListThreePhase" },
                    }
                },
                new TreeNode()
                {
                    header = "Push уведомления", name = "PushNotifications", uid = "PushNotifications/PushNew"
                },
                new TreeNode()
                {
                    header = "Паспортные данные", name = "PassportDetail", uid = "Passport/PassportDetail"
                },
                new TreeNode()
                {
                    header = "Управление", name = "ControlConfig",
                    children = new List<TreeNode>() {
                        new TreeNode() { header = "Дисплей", name = "Display3PhPage", uid = "ThreePhaseWindow/Display3PhPage" },
                        new TreeNode() { header = "Контроль напряжения", name = "VoltageControl", uid = "ControlConfig/VoltageControl" },
                        new TreeNode() { header = "Контроль мощности", name = "PowerControl", uid = "ControlConfig/PowerControl" },
                        new TreeNode() { header = "Контроль магнитного поля", name = "MagneticFieldControlPage", uid = "ControlConfig/MagneticFieldControlPage" },
                        new TreeNode() { header = "Контроль тангенса нагрузки", name = "LoadTangentControl", uid = "ControlConfig/LoadTangentControl" },
                        new TreeNode() { header = "Контроль частоты", name = "FrequencyСontrol", uid = "ControlConfig/FrequencyСontrol" },
                        new TreeNode() { header = "Аварийный тариф", name = "EmergencyTariffPage", uid = "ControlConfig/EmergencyTariffPage" },
                        new TreeNode() { header = "Дата расчетного периода", name = "BillingDatePage", uid = "ControlConfig/BillingDatePage" },
                        new TreeNode() { header = "Настройка интервалов интегрирования", name = "IntegrationIntervalsControlPage", uid = "ControlConfig/IntegrationIntervalsControlPage" },
                        new TreeNode() { header = "Проверка симметрии", name = "CheckSemmetrynew", uid = "ThreePhaseWindow/CheckSemmetryNew" },
                        new TreeNode() { header = "Режим работы импульсного выхода", name = "PulseOutput", uid = "ThreePhaseWindow/PulseOutput" },
                    }
                },
                new TreeNode()
                {
                    header = "Настройки доступа", name = "AccessSettings", uid = "AccessSettings"
                }
            };
        }
    }
}
