/*
 * Links each serial port setting of one shared GUI model to the same setting of one shared meter
 * model. Each link is a ModelExchange entry that also names the Gurux object, attribute and access
 * mode for that setting. Both model instances are static and used by every entry, and Controller
 * returns this same list object as its Collection. The two model fields must stay above the list
 * because static initializers run top to bottom; moved below it, every PropertyDecorator would get
 * a null destinationObject. Property names are plain strings, so the compiler does not check them
 * against the model classes.
 */
using Gurux.Common;
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;
using Objects = BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.SerialPort
{
    #region Класс настроек последовательного порта 

    /// <summary>
    /// Класс настроек последовательного порта 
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
            #region Таймаут ответа
            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "Timeout"
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "Timeout"
                })
                {
                    // Response timeout, one of only two entries here marked ReadWrite. Neither
                    // SerialPort model class overrides Timeout, so both sides use the base
                    // property as it is.
                    GuruxValue = new GuruxValue {
                        accessMode = GxValueAccessMode.ReadWrite,
                        guruxObject = Objects.SerialPortTimeout.obj,
                        attribute = Objects.SerialPortTimeout.attribute }
                },
            #endregion

            #region Сетевой адрес устройства
            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "DeviceAddress"
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "DeviceAddress"
                })
                {
                    // The device address is marked Read rather than ReadWrite. Both sides use the
                    // base DeviceAddress property unchanged.
                    GuruxValue = new GuruxValue {
                        accessMode = GxValueAccessMode.Read,
                        guruxObject = Objects.SerialPortDevAddress.obj,
                        attribute = Objects.SerialPortDevAddress.attribute }
                },
            #endregion

            #region Скорость последовательного порта
            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "Baudrate"
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "Baudrate"
                })
                {
                    // Baudrate is the only setting here that both SerialPort models override, and
                    // both use the Data.ComboBoxSerialPortBaudrate table. The GUI side reads the
                    // value as text, for example "9600", and the meter side maps that text back to
                    // BaudRate.Baudrate9600. The entry is marked ReadWrite like Timeout.
                    GuruxValue = new GuruxValue {
                        accessMode = GxValueAccessMode.ReadWrite,
                        guruxObject = Objects.SerialPortBaudRate.obj,
                        attribute = Objects.SerialPortBaudRate.attribute }
                },
            #endregion

            #region Размер окна данных отправляемых на сервер устройства 
            new ModelExchange(
                new PropertyDecorator
                {
                    destinationObject = GuiModel,
                    propertyName = "WindowSizeTx"
                },
                new PropertyDecorator
                {
                    destinationObject = MeterModel,
                    propertyName = "WindowSizeTx"
                })
                {
                    // Transmit window size, in the direction the region title gives. It is marked
                    // Read and is not overridden in either model.
                    GuruxValue = new GuruxValue {
                        accessMode = GxValueAccessMode.Read,
                        guruxObject = Objects.SerialPortWindowSizeTx.obj,
                        attribute = Objects.SerialPortWindowSizeTx.attribute }
                },
            #endregion

            #region Размер окна данных получаемых от сервера устройства 
            new ModelExchange(

                 new PropertyDecorator
                 {
                     destinationObject = GuiModel,
                     propertyName = "WindowSizeRx"
                 },
                 new PropertyDecorator
                 {
                     destinationObject = MeterModel,
                     propertyName = "WindowSizeRx"
                 })
                {
                    // The receive counterpart of the WindowSizeTx entry above. It is also marked
                    // Read, with the same property name on both sides.
                    GuruxValue = new GuruxValue {
                        accessMode = GxValueAccessMode.Read,
                        guruxObject = Objects.SerialPortWindowSizeRx.obj,
                        attribute = Objects.SerialPortWindowSizeRx.attribute }
                },
            #endregion

            #region Максимальная длина одного пакета данных отправляемого на сервер устройства
            new ModelExchange(
                  new PropertyDecorator
                  {
                      destinationObject = GuiModel,
                      propertyName = "MaxLenTx"
                  },
                  new PropertyDecorator
                  {
                      destinationObject = MeterModel,
                      propertyName = "MaxLenTx"
                  })
                 {
                     // Maximum transmit packet length, marked Read. Keep its GUI and meter
                     // property names the same string, as in every other entry.
                     GuruxValue = new GuruxValue{
                         accessMode = GxValueAccessMode.Read,
                         guruxObject = Objects.SerialPortMaxLenTx.obj,
                         attribute = Objects.SerialPortMaxLenTx.attribute}
                 },
            #endregion

            #region Максимальная длина одного пакета данных получаемого от сервера устройства
            new ModelExchange(
                  new PropertyDecorator
                  {
                      destinationObject = GuiModel,
                      propertyName = "MaxLenRx"
                  },
                  new PropertyDecorator
                  {
                      destinationObject = MeterModel,
                      propertyName = "MaxLenRx"
                  })
                 {
                     // The last entry, for maximum receive length, marked Read. No comma follows
                     // it because it closes the collection initializer.
                     GuruxValue = new GuruxValue {
                         accessMode = GxValueAccessMode.Read,
                         guruxObject = Objects.SerialPortMaxLenRx.obj,
                         attribute = Objects.SerialPortMaxLenRx.attribute}
                 }
            #endregion
        };
        #endregion
    }
    #endregion
}
