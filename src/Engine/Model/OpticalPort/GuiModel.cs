/*
 * Shows the optical port baud rate as display text but stores the Gurux BaudRate value,
 * translating through the Data table in both directions and raising a change notice after each
 * non-null assignment.
 */
using Gurux.DLMS.Objects.Enums;
using System.Linq;

namespace BrareLix.Engine.Model.OpticalPort
{
    public class GuiModel : Model
    {
        public override object Baudrate
        {
            get
            {
                var baudrate = base.Baudrate;
                if (baudrate != null)
                {
                    // A stored value that is not one of the six keys is returned as it is, so it
                    // reaches the meter model unchanged.
                    return Data.ComboBoxOpticalPortBaudrate.TryGetValue(baudrate, out var text) ? text : baudrate;
                }
                else
                {
                    // An unset rate reads as empty text rather than null.
                    return string.Empty;
                }
            }
            set
            {
                // A null assignment changes nothing and raises no notice.
                if (value is not null)
                {
                    if (value is BaudRate == false)
                    {
                        if (Data.ComboBoxOpticalPortBaudrate.ContainsValue(value.ToString()))
                        {
                            baudrate = Data.ComboBoxOpticalPortBaudrate.First(x => x.Value == value.ToString()).Key;
                        }
                        else
                        {
                            // Unknown text falls back to 300 baud: "115200" stores
                            // BaudRate.Baudrate300, while "2400" maps to BaudRate.Baudrate2400
                            // above.
                            baudrate = BaudRate.Baudrate300;
                        }
                    }
                    else
                    {
                        baudrate = value;
                    }
                    OnPropertyChanged(nameof(Baudrate));
                }
            }
        }
    }
}
