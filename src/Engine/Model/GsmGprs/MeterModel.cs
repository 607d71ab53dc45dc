using System;
using System.Linq;
using System.Text;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.GsmGprs
{
    /// <summary>
    /// Meter side of the GSM/GPRS settings: holds the types the Gurux objects expect.
    /// </summary>
    public class MeterModel : Model
    {
        public override object Mode
        {
            get => base.Mode;
            set
            {
                // NOTE: api требует определённый тип данных
                if (value is AutoConnectMode)
                {
                    mode = value;
                }
                else if (value is not null)
                {
                    // Text that matches no dictionary entry, such as the empty text of an unset
                    // mode, is kept as it is; no fallback here, unlike the GUI model.
                    mode = Data.ComboBoxGsmMode
                        .Where(m => m.Value.Equals(value))
                        .Select(m => m.Key)
                        .FirstOrDefault() ?? value;
                }
            }
        }

        public override object DestinationAutoConnect
        {
            get
            {
                if (base.DestinationAutoConnect is not null)
                {
                    var addresses = base.DestinationAutoConnect as string[];
                    // Each address becomes UTF-8 bytes, and one not set yet goes out empty.
                    return new[]
                    {
                        Encoding.UTF8.GetBytes(addresses[0] ?? string.Empty),
                        Encoding.UTF8.GetBytes(addresses[1] ?? string.Empty),
                        Encoding.UTF8.GetBytes(addresses[2] ?? string.Empty),
                        Encoding.UTF8.GetBytes(addresses[3] ?? string.Empty)
                    };
                }

                return null;
            }
            set
            {
                base.DestinationAutoConnect = value;
            }
        }
    }
}
