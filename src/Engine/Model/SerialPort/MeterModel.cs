using System;
using Gurux.DLMS.Objects.Enums;
using System.Linq;

namespace BrareLix.Engine.Model.SerialPort
{
    #region Класс модели мультисвязи

    /// <summary>
    /// Класс модели счётчика
    /// </summary>
    public class MeterModel : Model
    {

        /// <summary>
        /// Скорость
        /// </summary>
        public override object Baudrate
        {
            get => base.Baudrate;
            set
            {
                // A BaudRate value is stored as is; only text is mapped.
                if (value is BaudRate)
                {
                    base.baudrate = value;
                }
                else
                {
                    // Text not found in the table, such as "14400" or the empty text of an
                    // unset rate, is kept as it is, so a write that carries it is refused.
                    base.baudrate = Data.ComboBoxSerialPortBaudrate
                        .Where(m => m.Value.Equals(value))
                        .Select(m => m.Key)
                        .FirstOrDefault() ?? value;
                }
            }
        }

        #region Конструктор модели счётчика

        /// <summary>
        /// Конструктор
        /// </summary>
        public MeterModel()
        {

        }
        #endregion
    }

    #endregion
}
