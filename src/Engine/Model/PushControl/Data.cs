/*
 * Display texts for the push-setup combo boxes, keyed by Gurux enum values. Only TCP and UDP
 * services and two message types are offered.
 */
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.PushControl
{
    public class Data
    {
        public static Dictionary<ServiceType, string> ComboBoxServices = new()
        {
            { ServiceType.Tcp,          "Tcp" },
            { ServiceType.Udp,          "Udp" },
        };

        public static Dictionary<MessageType, string> ComboBoxMessages= new()
        {
            { MessageType.ManufacturerSpecific,             "ManufacturerSpesific" },
            { MessageType.CosemApdu,                        "CosemApdu" },
        };

    }
}
