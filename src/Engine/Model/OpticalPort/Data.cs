/*
 * Maps each of the six Gurux BaudRate values used for the optical port to its display text; both
 * optical port models use it to translate between enum and text.
 */
using System.Collections.Generic;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.OpticalPort
{
    public static class Data
    {
        public static Dictionary<object, string> ComboBoxOpticalPortBaudrate = new()
        {
            { BaudRate.Baudrate300, "300" },
            { BaudRate.Baudrate600, "600" },
            { BaudRate.Baudrate1200, "1200" },
            { BaudRate.Baudrate2400, "2400" },
            { BaudRate.Baudrate4800, "4800" },
            { BaudRate.Baudrate9600, "9600" }
        };
    }
}
