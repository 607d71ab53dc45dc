/*
 * Links the calendar settings of one shared GUI model to the same-named settings of one shared
 * meter model, each with its Gurux object and attribute. Controller in this namespace returns this
 * same list as its Collection. Unlike the serial port list, no entry sets accessMode, so each
 * GuruxValue keeps that field's default. The two static model fields must be declared before the
 * list, because static initializers run in textual order.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Tariffs.ActiveCalendarGX
{
    #region Класс настроек неактивного календаря

    /// <summary>
    /// Класс настроек неактивного календаря
    /// </summary>
    public class Collection
    {
        #region Модели

        #region Модель графического интерфейса

        /// <summary>
        /// Модель графического интерфейса
        /// </summary>
        public static Model GuiModel = new GuiModel();

        #endregion

        #region Модель счётчика

        /// <summary>
        /// Модель счётчика
        /// </summary>
        public static Model MeterModel = new MeterModel();

        #endregion

        #endregion

        #region Коллекции моделей

        /// <summary>
        /// Коллекция ModelExchange
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            #region Имя календаря

            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "CalendarName"
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "CalendarName",
                }
                ){
                // Calendar name. The GUI model overrides CalendarName only to pass the value
                // through to the base property, so both sides hold the same value.
                GuruxValue = new GuruxValue {
                        guruxObject = Objects.ActiveCalendarName.obj,
                        attribute = Objects.ActiveCalendarName.attribute}
                },

            #endregion

            #region Профили дней

            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveDayProfile"
                    
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveDayProfile"
                }
                ){
                // Day profiles. Setting this on the GUI model rebuilds DayProfileList and
                // DayProfileTariffsList from a GXDLMSDayProfile array on the dispatcher thread.
                GuruxValue = new GuruxValue {
                        guruxObject = Objects.ActiveDayProfile.obj,
                        attribute = Objects.ActiveDayProfile.attribute}
                },

            #endregion

            #region Профили недели

            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveWeekProfile"

                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveWeekProfile"
                }
                ){
                // Week profiles. On the GUI side a GXDLMSWeekProfile array is turned into
                // WeeksProfileList, whose weekday fields hold day ids.
                GuruxValue = new GuruxValue {
                        guruxObject = Objects.ActiveWeekProfile.obj,
                        attribute = Objects.ActiveWeekProfile.attribute}

                },

            #endregion

            #region Сезонный профиль

            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveSeasonProfile"

                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveSeasonProfile"
                }
                ){
                // Season profiles. On the GUI side a GXDLMSSeasonProfile array becomes
                // SeasonsProfileList, and each item names the week profile it uses.
                GuruxValue = new GuruxValue {
                        guruxObject = Objects.ActiveSeasonProfile.obj,
                        attribute = Objects.ActiveSeasonProfile.attribute}

                },

            #endregion

            #region Аварийный тариф

            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "EmergencyTariffNumber"

                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "EmergencyTariffNumber"
                }
                )

                {
                    // Emergency tariff number. Neither model class in this namespace overrides it,
                    // so the base property handles both sides.
                    GuruxValue = new GuruxValue 
                    {
                        guruxObject = Objects.EmergencyTariffNumber.obj,
                        attribute = Objects.EmergencyTariffNumber.attribute
                    }
                },

            #endregion

            #region Номер активного тарифа

            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "CurrentActiveTariffNumber",
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "CurrentActiveTariffNumber"
                }
                ){
                // Current active tariff number. The property name string ends in a comma on the
                // GUI side, which C# allows in an object initializer.
                GuruxValue = new GuruxValue {
                        guruxObject = Objects.CurrentActiveTariffNumber.obj,
                        attribute = Objects.CurrentActiveTariffNumber.attribute}
                },

            #endregion

            #region Время активации

            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveteTime"
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveteTime"
                })
                {
                    // Activation time, using the property name ActiveteTime as spelled on the
                    // models. As the last entry, it takes no trailing comma.
                    GuruxValue = new GuruxValue {
                        guruxObject = Objects.ActiveteTime.obj,
                        attribute = Objects.ActiveteTime.attribute }
                }
            #endregion
        };
        #endregion
    }
    #endregion
}
