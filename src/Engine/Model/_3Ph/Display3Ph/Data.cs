/*
 * Defines one fixed catalogue of 74 meter objects for a three-phase device, each pairing a Gurux
 * DLMS object built from an OBIS logical name with a Russian caption and a running number. The
 * catalogue is a single static collection, so it exists without any instance and every reader
 * shares the same list. Items run in groups: clock, firmware and relay-blocker data, then
 * instantaneous phase and total measurements, then energy totals with four tariffs, then the same
 * totals at the end of the billing period, and finally two HDLC setups and the load relay. Nothing
 * here reads a value from a meter.
 */
using System.Collections.ObjectModel;
using BrareLix.Windows.ControlConfig;

using Gurux.DLMS.Objects;
using Gurux.DLMS;



namespace BrareLix.Engine.Model._3Ph.Display3Ph
{
    /// <summary>
    /// Holds the catalogue only as a static member, so callers reach it through the type name and
    /// no instance state is involved. The member is a public field that is not readonly and holds a
    /// mutable ObservableCollection. Adding or removing items therefore changes what every reader
    /// sees, and the collection raises change notifications for those edits. Assigning a new
    /// collection to the field changes the shared reference without any notification from the old
    /// collection.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Has an empty body, so creating an instance sets nothing up. The catalogue comes from the
        /// static field initializer, which runs before the type is first used, not from this
        /// constructor.
        /// </summary>
        public Data()
        {

        }

        #region MyRegion
        /// <summary>
        /// OBIS names have six groups, A.B.C.D.E.F. D is 7 for instantaneous readings and 8 for
        /// cumulative energy, E is 0 for the total or 1 to 4 for a tariff, and F is 255 except
        /// where captions mark end-of-billing-period values with 101. Phase registers step C by 20:
        /// currents use 31, 51 and 71, and voltages use 32, 52 and 72. The third argument always
        /// equals the item's position, so inserting in the middle shifts every later item and their
        /// numbers must be renumbered to keep the match. For example, export active energy tariff 3
        /// is 1.0.2.8.3.255 at index 39, and its billing-period twin 1.0.2.8.3.101 sits twenty
        /// places later at 59.
        /// </summary>
        static public ObservableCollection<ObjectDisplay> Collection_3Ph = new ObservableCollection<ObjectDisplay>
        {           
            new ObjectDisplay(new GXDLMSData("0.0.0.9.1.255"), "Время", 0),
            new ObjectDisplay(new GXDLMSData("0.0.0.9.2.255"), "Дата", 1),
            new ObjectDisplay(new GXDLMSData("0.0.96.1.2.255"), "Версия метрологического ПО", 2),
            new ObjectDisplay(new GXDLMSData("0.0.96.1.8.255"), "Версия метрологически не значимой части ВПО", 3),
            new ObjectDisplay(new GXDLMSData("0.0.96.4.3.255"), "Блокиратор реле нагрузки", 4),


            new ObjectDisplay(new GXDLMSRegister("1.0.31.7.0.255"), "Ток фазы А", 5),
            new ObjectDisplay(new GXDLMSRegister("1.0.51.7.0.255"), "Ток фазы В", 6),
            new ObjectDisplay(new GXDLMSRegister("1.0.71.7.0.255"), "Ток фазы С", 7),

            new ObjectDisplay(new GXDLMSRegister("1.0.32.7.0.255"), "Напряжение фазы А", 8),
            new ObjectDisplay(new GXDLMSRegister("1.0.52.7.0.255"), "Напряжение фазы В", 9),
            new ObjectDisplay(new GXDLMSRegister("1.0.72.7.0.255"), "Напряжение фазы С", 10),

            new ObjectDisplay(new GXDLMSRegister("1.0.124.7.0.255"), "Межфазное напряжение AB", 11),
            new ObjectDisplay(new GXDLMSRegister("1.0.125.7.0.255"), "Межфазное напряжение ВС", 12),
            new ObjectDisplay(new GXDLMSRegister("1.0.126.7.0.255"), "Межфазное напряжение АС", 13),

            new ObjectDisplay(new GXDLMSRegister("1.0.33.7.0.255"), "Коэффициент мощности фазы А", 14),
            new ObjectDisplay(new GXDLMSRegister("1.0.53.7.0.255"), "Коэффициент мощности фазы В", 15),
            new ObjectDisplay(new GXDLMSRegister("1.0.73.7.0.255"), "Коэффициент мощности фазы С", 16),

            new ObjectDisplay(new GXDLMSRegister("1.0.29.7.0.255"), "Полная мощность фазы А", 17),
            new ObjectDisplay(new GXDLMSRegister("1.0.49.7.0.255"), "Полная мощность фазы В", 18),
            new ObjectDisplay(new GXDLMSRegister("1.0.69.7.0.255"), "Полная мощность фазы С", 19),

            new ObjectDisplay(new GXDLMSRegister("1.0.21.7.0.255"), "Активная мощность фазы А", 20),
            new ObjectDisplay(new GXDLMSRegister("1.0.41.7.0.255"), "Активная мощность фазы В", 21),
            new ObjectDisplay(new GXDLMSRegister("1.0.61.7.0.255"), "Активная мощность фазы С", 22),

            new ObjectDisplay(new GXDLMSRegister("1.0.23.7.0.255"), "Реактивная мощность фазы А", 23),
            new ObjectDisplay(new GXDLMSRegister("1.0.43.7.0.255"), "Реактивная мощность фазы В", 24),
            new ObjectDisplay(new GXDLMSRegister("1.0.63.7.0.255"), "Реактивная мощность фазы С", 25),

            new ObjectDisplay(new GXDLMSRegister("1.0.9.7.0.255"), "Полная мощность", 26),
            new ObjectDisplay(new GXDLMSRegister("1.0.14.7.0.255"), "Частота", 27),
            new ObjectDisplay(new GXDLMSRegister("1.0.13.7.0.255"), "Общий коэффициент мощности", 28),

            new ObjectDisplay(new GXDLMSRegister("1.0.1.7.0.255"), "Суммарная активная мощность", 29),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.7.0.255"), "Суммарная реактивная мощность", 30),
            
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.0.255"), "Активная энергия, импорт", 31),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.1.255"), "Активная энергия, импорт Тариф 1", 32),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.2.255"), "Активная энергия, импорт Тариф 2", 33),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.3.255"), "Активная энергия, импорт Тариф 3", 34),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.4.255"), "Активная энергия, импорт Тариф 4", 35),

            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.0.255"), "Активная энергия, экспорт", 36),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.1.255"), "Активная энергия, экспорт Тариф 1", 37),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.2.255"), "Активная энергия, экспорт Тариф 2", 38),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.3.255"), "Активная энергия, экспорт Тариф 3", 39),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.4.255"), "Активная энергия, экспорт Тариф 4", 40),

            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.0.255"), "Реактивная энергия, импорт", 41),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.1.255"), "Реактивная энергия, импорт Тариф 1", 42),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.2.255"), "Реактивная энергия, импорт Тариф 2", 43),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.3.255"), "Реактивная энергия, импорт Тариф 3", 44),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.4.255"), "Реактивная энергия, импорт Тариф 4", 45),

            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.0.255"), "Реактивная энергия, экспорт", 46),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.1.255"), "Реактивная энергия, экспорт Тариф 1", 47),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.2.255"), "Реактивная энергия, экспорт Тариф 2", 48),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.3.255"), "Реактивная энергия, экспорт Тариф 3", 49),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.4.255"), "Реактивная энергия, экспорт Тариф 4", 50),


// На конец расчетного периода
            
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.0.101"), "Активная энергия, импорт (на конец расчетного периода)", 51),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.1.101"), "Активная энергия, импорт Тариф 1 (на конец расчетного периода)", 52),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.2.101"), "Активная энергия, импорт Тариф 2 (на конец расчетного периода)", 53),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.3.101"), "Активная энергия, импорт Тариф 3 (на конец расчетного периода)", 54),
            new ObjectDisplay(new GXDLMSRegister("1.0.1.8.4.101"), "Активная энергия, импорт Тариф 4 (на конец расчетного периода)", 55),

            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.0.101"), "Активная энергия, экспорт (на конец расчетного периода)", 56),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.1.101"), "Активная энергия, экспорт Тариф 1 (на конец расчетного периода)", 57),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.2.101"), "Активная энергия, экспорт Тариф 2 (на конец расчетного периода)", 58),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.3.101"), "Активная энергия, экспорт Тариф 3 (на конец расчетного периода)", 59),
            new ObjectDisplay(new GXDLMSRegister("1.0.2.8.4.101"), "Активная энергия, экспорт Тариф 4 (на конец расчетного периода)", 60),

            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.0.101"), "Реактивная энергия, импорт (на конец расчетного периода)", 61),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.1.101"), "Реактивная энергия, импорт Тариф 1 (на конец расчетного периода)", 62),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.2.101"), "Реактивная энергия, импорт Тариф 2 (на конец расчетного периода)", 63),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.3.101"), "Реактивная энергия, импорт Тариф 3 (на конец расчетного периода)", 64),
            new ObjectDisplay(new GXDLMSRegister("1.0.3.8.4.101"), "Реактивная энергия, импорт Тариф 4 (на конец расчетного периода)", 65),

            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.0.101"), "Реактивная энергия, экспорт (на конец расчетного периода)", 66),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.1.101"), "Реактивная энергия, экспорт Тариф 1 (на конец расчетного периода)", 67),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.2.101"), "Реактивная энергия, экспорт Тариф 2 (на конец расчетного периода)", 68),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.3.101"), "Реактивная энергия, экспорт Тариф 3 (на конец расчетного периода)", 69),
            new ObjectDisplay(new GXDLMSRegister("1.0.4.8.4.101"), "Реактивная энергия, экспорт Тариф 4 (на конец расчетного периода)", 70),

            new ObjectDisplay(new GXDLMSHdlcSetup("0.0.22.0.0.255"), "Настройка IEC HDLC P1", 71),
            new ObjectDisplay(new GXDLMSHdlcSetup("0.1.22.0.0.255"), "Настройка IEC HDLC P2", 72),
            new ObjectDisplay(new GXDLMSDisconnectControl("0.0.96.3.10.255"), "Реле нагрузки", 73),
        };
        #endregion
    }
}
