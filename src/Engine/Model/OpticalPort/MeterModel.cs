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
                // Only non-enum values are translated and stored. An incoming BaudRate leaves the
                // stored value unchanged.
                if (value is BaudRate == false)
                {
                    // The match uses string Equals, so only a string such as "2400" matches. Any
                    // other input makes First throw InvalidOperationException.
                    var with_key = Data.ComboBoxOpticalPortBaudrate.Where(m => m.Value.Equals(value)).Select(m => m.Key).First();
                    baudrate = with_key;
                }
            }
        }
    }
}
