/*
 * Shows the serial port rate as text for the GUI. The getter turns the stored BaudRate value into
 * its label from Data.ComboBoxSerialPortBaudrate. The setter accepts either a BaudRate or any
 * value whose text matches a label, and falls back to 300 for text that matches none.
 */
using Gurux.DLMS.Objects.Enums;
using BrareLix.Models;
using System.Linq;
using System.Xml.Serialization;

namespace BrareLix.Engine.Model.SerialPort
{
    #region Модель графического интерфейса

    /// <summary>
    /// Класс модели графического интерфейса
    /// </summary>
    public class GuiModel : Model
    {

        /// <summary>
        /// Скорость
        /// </summary>
        public override object Baudrate
        {
            get
            {
                var current = base.Baudrate;
                // The stored value must be a key of the table, for example Baudrate9600 gives
                // "9600". Any other non-null value throws KeyNotFoundException.
                if (current != null) return Data.ComboBoxSerialPortBaudrate[current];
                return string.Empty;
            }
            set
            {
                // A null value is ignored and raises no change notification.
                if (value == null) return;
                if (value is BaudRate)
                {
                    base.baudrate = value;
                }
                else
                {
                    if (Data.ComboBoxSerialPortBaudrate.ContainsValue(value.ToString()))
                    {
                        // Matching uses ToString, so the int 19200 and the text "19200" both store
                        // Baudrate19200.
                        base.baudrate = Data.ComboBoxSerialPortBaudrate.First(x => x.Value == value.ToString()).Key;
                    }
                    else
                    {
                        // Unmatched text such as "14400" is stored as Baudrate300, so the getter
                        // then shows "300".
                        base.baudrate = BaudRate.Baudrate300;
                    }
                }
                OnPropertyChanged(nameof(Baudrate));
            }
        }
        #region Конструктор

        /// <summary>
        /// Конструктор
        /// </summary>
        public GuiModel()
        {
        }
        #endregion

    }
    #endregion
}
