using System;
using System.Collections.Generic;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.SerialPort
{
    #region Данные 

    /// <summary>
    /// Класс данных
    /// </summary>
    public static class Data
    {
        /// <summary>
        /// Cкорости последовательного порта
        /// </summary>
        public static Dictionary<Object, String> ComboBoxSerialPortBaudrate = new Dictionary<Object, String>
        {
            { BaudRate.Baudrate300,"300" },
            { BaudRate.Baudrate600,"600" },
            { BaudRate.Baudrate1200,"1200" },
            { BaudRate.Baudrate2400,"2400" },
            { BaudRate.Baudrate4800,"4800" },
            { BaudRate.Baudrate9600,"9600" },
            { BaudRate.Baudrate19200,"19200" },
            { BaudRate.Baudrate38400,"38400" },
            { BaudRate.Baudrate57600,"57600" },
            {BaudRate.Baudrate115200,"115200"}
        };
    }
    #endregion
}
