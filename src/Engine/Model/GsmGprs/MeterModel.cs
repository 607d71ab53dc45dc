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
                    // First throws InvalidOperationException when the text matches no dictionary
                    // entry; no fallback here, unlike the GUI model.
                    mode = Data.ComboBoxGsmMode
                        .Where(m => m.Value.Equals(value))
                        .Select(m => m.Key)
                        .First();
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
                    // Each address becomes UTF-8 bytes; an array shorter than four or holding a
                    // null entry throws.
                    return new[]
                    {
                        Encoding.UTF8.GetBytes(addresses[0]),
                        Encoding.UTF8.GetBytes(addresses[1]),
                        Encoding.UTF8.GetBytes(addresses[2]),
                        Encoding.UTF8.GetBytes(addresses[3])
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
