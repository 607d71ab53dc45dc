/*
 * Builds a fixed catalogue of meter objects for display. A single static collection pairs each
 * Gurux DLMS object, built from an OBIS logical-name string, with a Russian caption and an integer
 * position. The list is filled once by the type's static initialiser, so every reader shares the
 * same object instances. Nothing here reads from or writes to a meter. Entries run in index order:
 * clock and firmware-version data objects, then instantaneous registers, energy totals per tariff,
 * current and end-of-billing-period, two HDLC setup objects, and a disconnect control.
 */
using BrareLix.Windows.ControlConfig;
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Enums;
using Gurux.Net;
using Gurux.Common;
using System.Collections.ObjectModel;

namespace BrareLix.Engine.Model.Display
{
    /// <summary>
    /// Holds only static data. Creating an instance adds nothing, because the collection belongs to
    /// the type rather than to any object, and all callers see the same list.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Empty constructor. The static collection does not depend on it; the field initialiser
        /// fills the collection, not this constructor.
        /// </summary>
        public Data()
        {

        }
        /// <summary>
        /// The third argument equals each entry's position in the list, from 0 to 55, so inserting
        /// or reordering an entry means renumbering those after it to keep that match. Energy
        /// registers come in blocks of five, where OBIS group E is 0 for the total and 1 to 4 for
        /// the tariffs. For example, 1.0.1.8.2.255 is captioned as tariff 2 of active import.
        /// Entries 33 to 52 repeat the codes of entries 13 to 32 with the last group 101 instead of
        /// 255, and are captioned as values at the end of the billing period. The collection is a
        /// public static ObservableCollection, so any change to it is shared and raises
        /// CollectionChanged.
        /// </summary>
        public static ObservableCollection<ObjectDisplay> Collection_1Ph = new ObservableCollection<ObjectDisplay>(){
                new ObjectDisplay(new GXDLMSData("0.0.0.9.1.255") ,"Время", 0),
                new ObjectDisplay(new GXDLMSData("0.0.0.9.2.255") ,"Дата", 1),
                new ObjectDisplay(new GXDLMSData("0.0.96.1.2.255") ,"Версия метрологического ПО", 2),
                new ObjectDisplay(new GXDLMSData("0.0.96.1.8.255") ,"Версия метрологически не значимой части ВПО", 3),
                new ObjectDisplay(new GXDLMSData("0.0.96.4.3.255") ,"Блокиратор реле нагрузки", 4),
                new ObjectDisplay(new GXDLMSRegister("1.0.12.7.0.255") ,"Напряжение", 5),
                new ObjectDisplay(new GXDLMSRegister("1.0.11.7.0.255") ,"Ток", 6),
                new ObjectDisplay(new GXDLMSRegister("1.0.91.7.0.255") ,"Ток нейтрали", 7),
                new ObjectDisplay(new GXDLMSRegister("1.0.9.7.0.255") ,"Полная мощность", 8),
                new ObjectDisplay(new GXDLMSRegister("1.0.14.7.0.255") ,"Частота", 9),
                new ObjectDisplay(new GXDLMSRegister("1.0.13.7.0.255") ,"Общий коэффициент мощности", 10),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.7.0.255") ,"Суммарная активная мощность", 11),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.7.0.255") ,"Суммарная реактивная мощность", 12),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.0.255") ,"Активная энергия, импорт", 13),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.1.255") ,"Активная энергия, импорт Тариф 1", 14),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.2.255") ,"Активная энергия, импорт Тариф 2", 15),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.3.255") ,"Активная энергия, импорт Тариф 3", 16),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.4.255") ,"Активная энергия, импорт Тариф 4", 17),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.0.255") ,"Активная энергия, экспорт", 18),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.1.255") ,"Активная энергия, экспорт Тариф 1", 19),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.2.255") ,"Активная энергия, экспорт Тариф 2", 20),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.3.255") ,"Активная энергия, экспорт Тариф 3", 21),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.4.255") ,"Активная энергия, экспорт Тариф 4", 22),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.0.255") ,"Реактивная энергия, импорт", 23),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.1.255") ,"Реактивная энергия, импорт Тариф 1", 24),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.2.255") ,"Реактивная энергия, импорт Тариф 2", 25),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.3.255") ,"Реактивная энергия, импорт Тариф 3", 26),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.4.255") ,"Реактивная энергия, импорт Тариф 4", 27),
                
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.0.255") ,"Реактивная энергия, экспорт", 28),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.1.255") ,"Реактивная энергия, экспорт Тариф 1", 29),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.2.255") ,"Реактивная энергия, экспорт Тариф 2", 30),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.3.255") ,"Реактивная энергия, экспорт Тариф 3", 31),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.4.255") ,"Реактивная энергия, экспорт Тариф 4", 32),

                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.0.101") ,"Активная энергия, импорт (на конец расчетного периода)", 33),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.1.101") ,"Активная энергия, импорт Тариф 1 (на конец расчетного периода)", 34),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.2.101") ,"Активная энергия, импорт Тариф 2 (на конец расчетного периода)", 35),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.3.101") ,"Активная энергия, импорт Тариф 3 (на конец расчетного периода)", 36),
                new ObjectDisplay(new GXDLMSRegister("1.0.1.8.4.101") ,"Активная энергия, импорт Тариф 4 (на конец расчетного периода)", 37),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.0.101") ,"Активная энергия, экспорт (на конец расчетного периода)", 38),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.1.101") ,"Активная энергия, экспорт Тариф 1 (на конец расчетного периода)", 39),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.2.101") ,"Активная энергия, экспорт Тариф 2 (на конец расчетного периода)", 40),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.3.101") ,"Активная энергия, экспорт Тариф 3 (на конец расчетного периода)", 41),
                new ObjectDisplay(new GXDLMSRegister("1.0.2.8.4.101") ,"Активная энергия, экспорт Тариф 4 (на конец расчетного периода)", 42),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.0.101") ,"Реактивная энергия, импорт (на конец расчетного периода)", 43),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.1.101") ,"Реактивная энергия, импорт Тариф 1 (на конец расчетного периода)", 44),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.2.101") ,"Реактивная энергия, импорт Тариф 2 (на конец расчетного периода)", 45),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.3.101") ,"Реактивная энергия, импорт Тариф 3 (на конец расчетного периода)", 46),
                new ObjectDisplay(new GXDLMSRegister("1.0.3.8.4.101") ,"Реактивная энергия, импорт Тариф 4 (на конец расчетного периода)", 47),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.0.101") ,"Реактивная энергия, экспорт (на конец расчетного периода)", 48),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.1.101") ,"Реактивная энергия, экспорт Тариф 1 (на конец расчетного периода)", 49),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.2.101") ,"Реактивная энергия, экспорт Тариф 2 (на конец расчетного периода)", 50),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.3.101") ,"Реактивная энергия, экспорт Тариф 3 (на конец расчетного периода)", 51),
                new ObjectDisplay(new GXDLMSRegister("1.0.4.8.4.101") ,"Реактивная энергия, экспорт Тариф 4 (на конец расчетного периода)", 52),

                new ObjectDisplay(new GXDLMSHdlcSetup("0.0.22.0.0.255") ,"Настройка IEC HDLC P1", 53),
                new ObjectDisplay(new GXDLMSHdlcSetup("0.1.22.0.0.255") ,"Настройка IEC HDLC P2", 54),
                new ObjectDisplay(new GXDLMSDisconnectControl("0.0.96.3.10.255") ,"Реле нагрузки", 55)
                };
    }
}
