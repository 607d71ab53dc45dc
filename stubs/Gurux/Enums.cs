// Stand-in for the Gurux libraries: the enumerations the program and the stand-in's codec use.
namespace Gurux.DLMS.Enums
{
    /// <summary>A-XDR type tags.</summary>
    public enum DataType : byte
    {
        None = 0, Array = 1, Structure = 2, Boolean = 3, BitString = 4, Int32 = 5, UInt32 = 6,
        OctetString = 9, String = 10, StringUTF8 = 12, Bcd = 13, Int8 = 15, Int16 = 16, UInt8 = 17,
        UInt16 = 18, CompactArray = 19, Int64 = 20, UInt64 = 21, Enum = 22, Float32 = 23, Float64 = 24,
        DateTime = 25, Date = 26, Time = 27
    }

    public enum Authentication { None = 0, Low = 1, High = 2 }

    /// <summary>Fields of a date-time that are not specified.</summary>
    [Flags]
    public enum DateTimeSkips
    {
        None = 0, Year = 0x1, Month = 0x2, Day = 0x4, DayOfWeek = 0x8, Hour = 0x10, Minute = 0x20,
        Second = 0x40, Ms = 0x80, Deviation = 0x100,
        Date = Year | Month | Day | DayOfWeek
    }

    /// <summary>Unit of a register's scaler-unit pair; only carried, never interpreted.</summary>
    public enum Unit { None = 0, NoUnit = 255 }
}

namespace Gurux.DLMS.Objects.Enums
{
    public enum ControlState { Disconnected = 0, Connected = 1, ReadyForReconnection = 2 }

    public enum ControlMode { None = 0, Mode1, Mode2, Mode3, Mode4, Mode5, Mode6 }

    public enum AutoConnectMode { PermanentlyConnect = 101, ConnectOnDemand = 104 }

    public enum BaudRate
    {
        Baudrate300 = 0, Baudrate600, Baudrate1200, Baudrate2400, Baudrate4800, Baudrate9600,
        Baudrate19200, Baudrate38400, Baudrate57600, Baudrate115200
    }

    public enum ServiceType { Tcp = 0, Udp = 1 }

    public enum MessageType { CosemApdu = 0, ManufacturerSpecific = 128 }
}

namespace Gurux.Common
{
    /// <summary>Whether the program may write an exchanged value; Read is 0.</summary>
    public enum GxValueAccessMode { Read = 0, ReadWrite = 1 }
}

// Namespaces the program imports without using a type from them.
namespace Gurux.DLMS.ManufacturerSettings { internal static class Placeholder { } }
namespace Gurux.DLMS.ASN { internal static class Placeholder { } }
namespace Gurux.Shared { internal static class Placeholder { } }
