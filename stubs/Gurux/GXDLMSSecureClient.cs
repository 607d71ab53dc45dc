// Stand-in for the Gurux libraries: the DLMS client and the codec it shares with the meter stand-in.
//
// The stand-in does not speak the real DLMS/HDLC wire format: its frames are its own simple encoding,
// the same over TCP and over a serial port.
//
//   frame    = length (u32, big-endian, bytes of the payload) invoke-id (u8) payload
//              (the client numbers its requests, a resend keeps the number; a reply carries the
//               number of the request it answers, so a reply to a request that gave up is dropped)
//   request  = AARQ   0x60 client (u16) server (u32) authentication (u8) password (value)
//            | GET    0xC0 class (u16) LN (6 bytes) attribute (i8) selector (u8) [range (value)]
//            | SET    0xC1 class (u16) LN (6 bytes) attribute (i8) value
//            | ACTION 0xC3 class (u16) LN (6 bytes) method (i8) value
//            | RLRQ   0x62
//   reply    = AARE   0x61 result (u8)
//            | GET    0xC4 result (u8) [value when result is 0]
//            | SET    0xC5 result (u8)
//            | ACTION 0xC7 result (u8)
//            | RLRE   0x63 result (u8)
//   value    = tag (u8, DataType) content:
//              array, structure        count (u16) value…
//              boolean, (u)int8, enum  1 byte;  (u)int16 2;  (u)int32, float32 4;  (u)int64, float64 8
//              octet-, visible-, utf8-string   length (u16) bytes;   bit-string  bit count (u16) '0'/'1' bytes
//              date-time  year (u16) month day day-of-week hour minute second hundredths deviation (i16) status
//              date       year (u16) month day day-of-week;   time  hour minute second hundredths
//              (a field that is not specified is 0xFF, year 0xFFFF, deviation 0x8000;
//               deviation is minutes from local time to UTC, so UTC+3 is -180)
//   range    = structure { from (date-time), to (date-time) } over the first capture column
//   result   = 0 success; otherwise the data-access or action result (3 read-write denied,
//              4 object undefined, 11 object unavailable, 12 type unmatched, 250 other reason);
//              AARE 1 rejected
using System.Text;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Internal;
using Gurux.DLMS.Objects;

namespace Gurux.DLMS.Internal
{
    /// <summary>
    /// Reads and writes frames and values of the stand-in's encoding (see the top of this file).
    /// </summary>
    public static class GXDLMSCodec
    {
        public const byte Aarq = 0x60, Aare = 0x61, Rlrq = 0x62, Rlre = 0x63;
        public const byte GetRequest = 0xC0, SetRequest = 0xC1, ActionRequest = 0xC3;
        public const byte GetResponse = 0xC4, SetResponse = 0xC5, ActionResponse = 0xC7;

        public const int HeaderLength = 5;

        /// <summary>Prefixes the payload with its length and the invoke id.</summary>
        public static byte[] Frame(List<byte> payload, byte invokeId)
        {
            var frame = new List<byte>(payload.Count + HeaderLength);
            WriteUInt32(frame, (uint)payload.Count);
            frame.Add(invokeId);
            frame.AddRange(payload);
            return frame.ToArray();
        }

        /// <summary>Payload length given by the first four bytes of a frame.</summary>
        public static int PayloadLength(byte[] header) => (int)ReadUInt32(header, 0);

        /// <summary>Invoke id given by the fifth byte of a frame.</summary>
        public static byte InvokeId(byte[] header) => header[4];

        public static void WriteUInt16(List<byte> buff, ushort value)
        {
            buff.Add((byte)(value >> 8));
            buff.Add((byte)value);
        }

        public static void WriteUInt32(List<byte> buff, uint value)
        {
            WriteUInt16(buff, (ushort)(value >> 16));
            WriteUInt16(buff, (ushort)value);
        }

        public static ushort ReadUInt16(byte[] data, int pos) => (ushort)(data[pos] << 8 | data[pos + 1]);

        public static uint ReadUInt32(byte[] data, int pos) => (uint)ReadUInt16(data, pos) << 16 | ReadUInt16(data, pos + 2);

        /// <summary>Six bytes of a dotted logical name; spaces around the groups are ignored.</summary>
        public static byte[] LogicalNameToBytes(string ln)
        {
            if (string.IsNullOrWhiteSpace(ln))
            {
                return new byte[6];
            }
            return ln.Trim().Split('.').Select(it => byte.Parse(it.Trim())).ToArray();
        }

        public static string BytesToLogicalName(byte[] ln) => string.Join(".", ln);

        /// <summary>The tag a CLR value is written with when no type is given.</summary>
        public static DataType GetDataType(object value)
        {
            return value switch
            {
                null => DataType.None,
                bool => DataType.Boolean,
                sbyte => DataType.Int8,
                byte => DataType.UInt8,
                short => DataType.Int16,
                ushort => DataType.UInt16,
                int => DataType.Int32,
                uint => DataType.UInt32,
                long => DataType.Int64,
                ulong => DataType.UInt64,
                float => DataType.Float32,
                double => DataType.Float64,
                string => DataType.String,
                byte[] => DataType.OctetString,
                GXBitString => DataType.BitString,
                GXEnum or Enum => DataType.Enum,
                GXTime => DataType.Time,
                GXDate => DataType.Date,
                GXDateTime or DateTime => DataType.DateTime,
                GXStructure => DataType.Structure,
                System.Collections.IEnumerable => DataType.Array,
                _ => throw new ArgumentException("Unsupported value " + value.GetType().Name)
            };
        }

        /// <summary>
        /// Converts a value to the given type: numbers and numeric text to the number types, '0'/'1'
        /// text to a bit-string, text to an octet-string and back.
        /// </summary>
        public static object ChangeType(object value, DataType type)
        {
            if (value is GXEnum e)
            {
                value = e.Value;
            }
            else if (value is Enum)
            {
                value = Convert.ToInt32(value);
            }
            return type switch
            {
                DataType.Boolean => Convert.ToBoolean(value),
                DataType.Int8 => Convert.ToSByte(value),
                DataType.UInt8 => Convert.ToByte(value),
                DataType.Enum => new GXEnum(Convert.ToByte(value)),
                DataType.Int16 => Convert.ToInt16(value),
                DataType.UInt16 => Convert.ToUInt16(value),
                DataType.Int32 => Convert.ToInt32(value),
                DataType.UInt32 => Convert.ToUInt32(value),
                DataType.Int64 => Convert.ToInt64(value),
                DataType.UInt64 => Convert.ToUInt64(value),
                DataType.Float32 => Convert.ToSingle(value),
                DataType.Float64 => Convert.ToDouble(value),
                DataType.BitString => value as GXBitString ?? new GXBitString(value.ToString()),
                DataType.OctetString => value as byte[] ?? Encoding.ASCII.GetBytes(value.ToString()),
                DataType.String or DataType.StringUTF8 => value is byte[] b ? Encoding.ASCII.GetString(b) : value.ToString(),
                DataType.DateTime or DataType.Date or DataType.Time => value is DateTime d ? new GXDateTime(d) : value,
                _ => value
            };
        }

        /// <summary>
        /// Writes a value; with a type other than None the value is first converted to that type.
        /// </summary>
        public static void WriteValue(List<byte> buff, object value, DataType type = DataType.None)
        {
            if (type == DataType.None)
            {
                type = GetDataType(value);
            }
            else if (value != null)
            {
                value = ChangeType(value, type);
            }
            buff.Add((byte)type);
            switch (type)
            {
                case DataType.None:
                    break;
                case DataType.Array:
                case DataType.Structure:
                    var items = ((System.Collections.IEnumerable)value).Cast<object>().ToList();
                    WriteUInt16(buff, (ushort)items.Count);
                    foreach (var it in items)
                    {
                        WriteValue(buff, it);
                    }
                    break;
                case DataType.Boolean:
                    buff.Add((bool)value ? (byte)1 : (byte)0);
                    break;
                case DataType.Int8:
                    buff.Add((byte)(sbyte)value);
                    break;
                case DataType.UInt8:
                    buff.Add((byte)value);
                    break;
                case DataType.Enum:
                    buff.Add(value is GXEnum en ? en.Value : Convert.ToByte(value));
                    break;
                case DataType.Int16:
                    WriteUInt16(buff, (ushort)(short)value);
                    break;
                case DataType.UInt16:
                    WriteUInt16(buff, (ushort)value);
                    break;
                case DataType.Int32:
                    WriteUInt32(buff, (uint)(int)value);
                    break;
                case DataType.UInt32:
                    WriteUInt32(buff, (uint)value);
                    break;
                case DataType.Int64:
                    WriteUInt32(buff, (uint)((long)value >> 32));
                    WriteUInt32(buff, (uint)(long)value);
                    break;
                case DataType.UInt64:
                    WriteUInt32(buff, (uint)((ulong)value >> 32));
                    WriteUInt32(buff, (uint)(ulong)value);
                    break;
                case DataType.Float32:
                    WriteUInt32(buff, BitConverter.SingleToUInt32Bits((float)value));
                    break;
                case DataType.Float64:
                    var bits = BitConverter.DoubleToUInt64Bits((double)value);
                    WriteUInt32(buff, (uint)(bits >> 32));
                    WriteUInt32(buff, (uint)bits);
                    break;
                case DataType.OctetString:
                    WriteBytes(buff, (byte[])value);
                    break;
                case DataType.String:
                    WriteBytes(buff, Encoding.ASCII.GetBytes((string)value));
                    break;
                case DataType.StringUTF8:
                    WriteBytes(buff, Encoding.UTF8.GetBytes((string)value));
                    break;
                case DataType.BitString:
                    var text = ((GXBitString)value).Value;
                    WriteUInt16(buff, (ushort)text.Length);
                    buff.AddRange(Encoding.ASCII.GetBytes(text));
                    break;
                case DataType.DateTime:
                case DataType.Date:
                case DataType.Time:
                    WriteDateTime(buff, value as GXDateTime ?? new GXDateTime((DateTime)value), type);
                    break;
                default:
                    throw new ArgumentException("Unsupported type " + type);
            }
        }

        private static void WriteBytes(List<byte> buff, byte[] value)
        {
            WriteUInt16(buff, (ushort)value.Length);
            buff.AddRange(value);
        }

        private static void WriteDateTime(List<byte> buff, GXDateTime value, DataType type)
        {
            var skip = value.Skip;
            var dt = value.Value.DateTime;
            byte Field(DateTimeSkips flag, int v) => (skip & flag) != 0 ? (byte)0xFF : (byte)v;
            if (type != DataType.Time)
            {
                WriteUInt16(buff, (skip & DateTimeSkips.Year) != 0 ? (ushort)0xFFFF : (ushort)dt.Year);
                buff.Add(Field(DateTimeSkips.Month, dt.Month));
                buff.Add(Field(DateTimeSkips.Day, dt.Day));
                buff.Add(Field(DateTimeSkips.DayOfWeek, dt.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dt.DayOfWeek));
            }
            if (type != DataType.Date)
            {
                buff.Add(Field(DateTimeSkips.Hour, dt.Hour));
                buff.Add(Field(DateTimeSkips.Minute, dt.Minute));
                buff.Add(Field(DateTimeSkips.Second, dt.Second));
                buff.Add(Field(DateTimeSkips.Ms, dt.Millisecond / 10));
            }
            if (type == DataType.DateTime)
            {
                var deviation = (skip & DateTimeSkips.Deviation) != 0 ? 0x8000 : -(int)value.Value.Offset.TotalMinutes;
                WriteUInt16(buff, (ushort)deviation);
                buff.Add(0);
            }
        }

        /// <summary>Reads the value at pos and moves pos past it.</summary>
        public static object ReadValue(byte[] data, ref int pos, out DataType type)
        {
            type = (DataType)data[pos++];
            object value;
            switch (type)
            {
                case DataType.None:
                    return null;
                case DataType.Array:
                case DataType.Structure:
                    var count = ReadUInt16(data, pos);
                    pos += 2;
                    System.Collections.Generic.List<object> list = type == DataType.Array ? new GXArray() : new GXStructure();
                    for (int i = 0; i != count; ++i)
                    {
                        list.Add(ReadValue(data, ref pos, out _));
                    }
                    return list;
                case DataType.Boolean:
                    return data[pos++] != 0;
                case DataType.Int8:
                    return (sbyte)data[pos++];
                case DataType.UInt8:
                    return data[pos++];
                case DataType.Enum:
                    return new GXEnum(data[pos++]);
                case DataType.Int16:
                    value = (short)ReadUInt16(data, pos);
                    pos += 2;
                    return value;
                case DataType.UInt16:
                    value = ReadUInt16(data, pos);
                    pos += 2;
                    return value;
                case DataType.Int32:
                    value = (int)ReadUInt32(data, pos);
                    pos += 4;
                    return value;
                case DataType.UInt32:
                    value = ReadUInt32(data, pos);
                    pos += 4;
                    return value;
                case DataType.Int64:
                case DataType.UInt64:
                case DataType.Float64:
                    var bits = (ulong)ReadUInt32(data, pos) << 32 | ReadUInt32(data, pos + 4);
                    pos += 8;
                    return type == DataType.Int64 ? (long)bits : type == DataType.UInt64 ? bits : BitConverter.UInt64BitsToDouble(bits);
                case DataType.Float32:
                    value = BitConverter.UInt32BitsToSingle(ReadUInt32(data, pos));
                    pos += 4;
                    return value;
                case DataType.OctetString:
                case DataType.String:
                case DataType.StringUTF8:
                case DataType.BitString:
                    var length = ReadUInt16(data, pos);
                    var bytes = data.AsSpan(pos + 2, length).ToArray();
                    pos += 2 + length;
                    return type switch
                    {
                        DataType.OctetString => bytes,
                        DataType.StringUTF8 => Encoding.UTF8.GetString(bytes),
                        DataType.BitString => new GXBitString(Encoding.ASCII.GetString(bytes)),
                        _ => Encoding.ASCII.GetString(bytes)
                    };
                case DataType.DateTime:
                case DataType.Date:
                case DataType.Time:
                    return ReadDateTime(data, ref pos, type);
                default:
                    throw new ArgumentException("Unsupported type " + type);
            }
        }

        private static GXDateTime ReadDateTime(byte[] data, ref int pos, DataType type)
        {
            int year = 0xFFFF, month = 0xFF, day = 0xFF, dow = 0xFF, hour = 0xFF, minute = 0xFF, second = 0xFF, hundredths = 0xFF;
            if (type != DataType.Time)
            {
                year = ReadUInt16(data, pos);
                month = data[pos + 2];
                day = data[pos + 3];
                dow = data[pos + 4];
                pos += 5;
            }
            if (type != DataType.Date)
            {
                hour = data[pos];
                minute = data[pos + 1];
                second = data[pos + 2];
                hundredths = data[pos + 3];
                pos += 4;
            }
            var value = new GXDateTime(year, month, day, hour, minute, second, hundredths == 0xFF ? -1 : hundredths * 10);
            if (dow != 0xFF)
            {
                value.Skip &= ~DateTimeSkips.DayOfWeek;
            }
            if (type == DataType.DateTime)
            {
                var deviation = (short)ReadUInt16(data, pos);
                pos += 3;
                if (deviation == unchecked((short)0x8000))
                {
                    value.Skip |= DateTimeSkips.Deviation;
                }
                else
                {
                    value.Value = new DateTimeOffset(value.Value.DateTime, TimeSpan.FromMinutes(-deviation));
                }
                return value;
            }
            return type == DataType.Date ? new GXDate(value) : new GXTime(value);
        }
    }
}

namespace Gurux.DLMS
{
    /// <summary>HDLC parameters; the stand-in's frames do not use them.</summary>
    public class GXHdlcSettings
    {
        public byte SenderFrame { get; set; }
        public byte ReceiverFrame { get; set; }
        public byte WindowSizeTX { get; set; }
        public byte WindowSizeRX { get; set; }
        public bool UseFrameSize { get; set; }
    }

    public class GXDLMSSettings
    {
        public ushort MaxPduSize { get; set; } = 0xFFFF;
    }
}

namespace Gurux.DLMS.Secure
{
    /// <summary>
    /// Builds the request frames and reads the replies (see the top of this file). The caller
    /// sends the frames over its media.
    /// </summary>
    public class GXDLMSSecureClient
    {
        public bool UseLogicalNameReferencing { get; }
        public int ClientAddress { get; set; } = 16;
        public int ServerAddress { get; set; } = 1;
        public byte[] Password { get; set; }
        public Authentication Authentication { get; set; }
        public GXHdlcSettings HdlcSettings { get; } = new GXHdlcSettings();
        public GXDLMSSettings Settings { get; } = new GXDLMSSettings();

        private byte invokeId;

        public GXDLMSSecureClient(bool useLogicalNameReferencing = true)
        {
            UseLogicalNameReferencing = useLogicalNameReferencing;
        }

        public byte[] AARQRequest()
        {
            var buff = new List<byte> { GXDLMSCodec.Aarq };
            GXDLMSCodec.WriteUInt16(buff, (ushort)ClientAddress);
            GXDLMSCodec.WriteUInt32(buff, (uint)ServerAddress);
            buff.Add((byte)Authentication);
            GXDLMSCodec.WriteValue(buff, Password ?? [], DataType.OctetString);
            return GXDLMSCodec.Frame(buff, ++invokeId);
        }

        /// <summary>Throws GXDLMSException when the meter refuses the association.</summary>
        public void ParseAAREResponse(byte[] reply) => ParseResponse(reply, out _);

        public byte[] ReleaseRequest() => GXDLMSCodec.Frame(new List<byte> { GXDLMSCodec.Rlrq }, ++invokeId);

        /// <summary>Reads the logical name of the current association.</summary>
        public byte[] GetKeepAlive() => Read(new GXDLMSAssociationLogicalName { LogicalName = "0.0.40.0.0.255" }, 1);

        public byte[] Read(GXDLMSObject obj, int index) => Request(GXDLMSCodec.GetRequest, obj, index, buff => buff.Add(0));

        /// <summary>
        /// Reads the rows whose first column lies between start and end; DateTime.MinValue reads from
        /// 2000 and DateTime.MaxValue up to a year from now.
        /// </summary>
        public byte[] ReadRowsByRange(GXDLMSProfileGeneric pg, DateTime start, DateTime end)
        {
            var from = new GXDateTime(start == DateTime.MinValue ? new DateTime(2000, 1, 1) : start);
            var to = new GXDateTime(end == DateTime.MaxValue ? DateTime.Now.AddYears(1) : end);
            var range = new GXStructure { from, to };
            return Request(GXDLMSCodec.GetRequest, pg, 2, buff =>
            {
                buff.Add(1);
                GXDLMSCodec.WriteValue(buff, range);
            });
        }

        /// <summary>Sends the object's value in the type it was read with.</summary>
        public byte[] Write(GXDLMSObject obj, int index) =>
            Request(GXDLMSCodec.SetRequest, obj, index, buff => GXDLMSCodec.WriteValue(buff, obj.GetWireValue(index), obj.GetDataType(index)));

        public byte[] Method(GXDLMSObject obj, int index, object value, DataType type) =>
            Request(GXDLMSCodec.ActionRequest, obj, index, buff => GXDLMSCodec.WriteValue(buff, value, type));

        private byte[] Request(byte command, GXDLMSObject obj, int index, Action<List<byte>> body)
        {
            var buff = new List<byte> { command };
            GXDLMSCodec.WriteUInt16(buff, (ushort)obj.ClassId);
            buff.AddRange(GXDLMSCodec.LogicalNameToBytes(obj.LogicalName));
            buff.Add((byte)index);
            body(buff);
            return GXDLMSCodec.Frame(buff, ++invokeId);
        }

        /// <summary>
        /// The value a reply carries (null when none) and its type; throws GXDLMSException when the
        /// meter refused the request.
        /// </summary>
        public object ParseResponse(byte[] reply, out DataType type)
        {
            type = DataType.None;
            if (reply[1] != 0)
            {
                throw new GXDLMSException(reply[1]);
            }
            int pos = 2;
            return pos < reply.Length ? GXDLMSCodec.ReadValue(reply, ref pos, out type) : null;
        }

        /// <summary>Puts a value read from the meter into the object and records its type.</summary>
        public void UpdateValue(GXDLMSObject obj, int index, object value, DataType type)
        {
            obj.SetDataType(index, type);
            obj.SetWireValue(index, value);
        }
    }
}
