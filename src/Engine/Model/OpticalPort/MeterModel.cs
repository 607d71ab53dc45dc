using System;
using System.Linq;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.OpticalPort
{
    /// <summary>
    /// Meter-side model. It stores the enum key so it can be written to the Gurux object.
    /// </summary>
    public class MeterModel : Model
    {
        public override object Baudrate
        {
            get
            {
                return base.Baudrate;
            }
            set
            {
                // A BaudRate is stored as is; other non-null values are translated.
                if (value is BaudRate)
                {
                    baudrate = value;
                }
                else if (value != null)
                {
                    // The match uses string Equals, so only a string such as "2400" matches. Any
                    // other input, such as the empty text of an unset rate, is kept as it is.
                    baudrate = Data.ComboBoxOpticalPortBaudrate.Where(m => m.Value.Equals(value)).Select(m => m.Key).FirstOrDefault() ?? value;
                }
            }
        }
    }
}
