// Stand-in for the meter (the device). It holds the program's catalogue of objects (SPODESObjects.cs)
// with the values of meter.json and answers the Gurux stand-in's frames (see the top of
// stubs/Gurux/GXDLMSSecureClient.cs) on 127.0.0.1.
//
// meter.json (// comments allowed):
//   "serverAddress": the address the program must give (broadcast 0xFF and 0x7FFF are answered too);
//   "objects": { "<logical name>": {
//       "class": class id, only for an object that is not in the catalogue;
//       "<attribute>": [type, value], type a DataType name or LogicalName (six bytes from dotted text);
//           numbers as numbers, octet- and visible strings and bit-strings as text, arrays and
//           structures as lists of [type, value]; DateTime "yyyy-MM-dd HH:mm:ss", Date "yyyy-MM-dd",
//           Time "HH:mm:ss", "*" for a field that is not specified, or "-<n>d", "-<n>h", "-<n>m" for
//           that long before now;
//       "readOnly": [attributes a write is refused for];
//       "columns": [[logical name, attribute], …] and "rows": [[cell, …], …] for a profile: the
//           capture objects and the buffer; each cell takes the type of its column's value } }
// The clock (class 8, attribute 2) runs from the PC clock plus what was written to it.
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Internal;
using Gurux.DLMS.Objects;

namespace Meter
{
    public class MeterServer
    {
        private class MeterObject
        {
            public int ClassId;
            public Dictionary<int, object> Attributes = new();
            public HashSet<int> ReadOnly = new();
            public List<(string Ln, int Attribute)> Columns = new();
            public List<object[]> Rows = new();
        }

        private class Session
        {
            public bool Associated;
        }

        private const string ReaderAssociation = "0.0.40.0.2.255", ConfiguratorAssociation = "0.0.40.0.3.255";
        private const string FirmwareVersion = "0.0.96.1.8.255";

        private readonly Dictionary<string, MeterObject> objects = new();
        private readonly object sync = new();
        private readonly int serverAddress;
        private TimeSpan clockOffset;
        private byte[] image, imageIdentification;
        private TcpListener listener;

        public int Port { get; private set; }

        public MeterServer(string dataFile)
        {
            foreach (var field in typeof(BrareLix.SPODESObjects).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(new BrareLix.SPODESObjects()) is GXDLMSObject obj)
                {
                    objects.TryAdd(obj.LogicalName.Trim(), new MeterObject { ClassId = obj.ClassId });
                }
            }
            using var doc = JsonDocument.Parse(File.ReadAllText(dataFile),
                new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
            serverAddress = doc.RootElement.GetProperty("serverAddress").GetInt32();
            foreach (var entry in doc.RootElement.GetProperty("objects").EnumerateObject())
            {
                if (!objects.TryGetValue(entry.Name, out var obj))
                {
                    objects[entry.Name] = obj = new MeterObject { ClassId = entry.Value.GetProperty("class").GetInt32() };
                }
                foreach (var prop in entry.Value.EnumerateObject())
                {
                    if (int.TryParse(prop.Name, out int attribute))
                    {
                        obj.Attributes[attribute] = Parse(prop.Value);
                    }
                    else if (prop.Name == "readOnly")
                    {
                        obj.ReadOnly.UnionWith(prop.Value.EnumerateArray().Select(it => it.GetInt32()));
                    }
                    else if (prop.Name == "columns")
                    {
                        obj.Columns = prop.Value.EnumerateArray().Select(it => (it[0].GetString(), it[1].GetInt32())).ToList();
                    }
                }
            }
            // Rows last: each cell takes the type of its column's value, held once all are read.
            foreach (var entry in doc.RootElement.GetProperty("objects").EnumerateObject())
            {
                var obj = objects[entry.Name];
                if (entry.Value.TryGetProperty("rows", out var rows))
                {
                    obj.Rows = rows.EnumerateArray().Select(row => row.EnumerateArray().Select((cell, i) =>
                        ParseCell(cell, ColumnType(obj.Columns[i]))).ToArray()).ToList();
                }
            }
        }

        /// <summary>Listens on 127.0.0.1; port 0 takes a free one (see Port).</summary>
        public void Start(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop() => listener?.Stop();

        /// <summary>What the meter holds for an attribute now, as it would send it.</summary>
        public object Get(string ln, int attribute)
        {
            lock (sync)
            {
                return Read(ln, attribute, null, out _);
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex) when (ex is SocketException or InvalidOperationException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            var session = new Session();
            using (client)
            {
                var stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        var header = ReadExactly(stream, GXDLMSCodec.HeaderLength);
                        var request = ReadExactly(stream, GXDLMSCodec.PayloadLength(header));
                        List<byte> reply;
                        lock (sync)
                        {
                            reply = Handle(session, request);
                        }
                        stream.Write(GXDLMSCodec.Frame(reply, GXDLMSCodec.InvokeId(header)));
                    }
                }
                catch (Exception ex) when (ex is IOException or ObjectDisposedException or EndOfStreamException)
                {
                    // The program closed the connection.
                }
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var data = new byte[count];
            stream.ReadExactly(data);
            return data;
        }

        private List<byte> Handle(Session session, byte[] request)
        {
            byte command = request[0];
            if (command == GXDLMSCodec.Aarq)
            {
                session.Associated = Associate(request);
                return [GXDLMSCodec.Aare, session.Associated ? (byte)0 : (byte)1];
            }
            if (command == GXDLMSCodec.Rlrq)
            {
                session.Associated = false;
                return [GXDLMSCodec.Rlre, 0];
            }
            byte replyCommand = command == GXDLMSCodec.GetRequest ? GXDLMSCodec.GetResponse
                : command == GXDLMSCodec.SetRequest ? GXDLMSCodec.SetResponse : GXDLMSCodec.ActionResponse;
            var reply = new List<byte> { replyCommand, 0 };
            try
            {
                if (!session.Associated)
                {
                    throw new GXDLMSException(3);
                }
                string ln = GXDLMSCodec.BytesToLogicalName(request.AsSpan(3, 6).ToArray());
                int index = (sbyte)request[9];
                int pos = 10;
                if (command == GXDLMSCodec.GetRequest)
                {
                    pos = 11;
                    var range = request[10] == 1 ? (List<object>)GXDLMSCodec.ReadValue(request, ref pos, out _) : null;
                    GXDLMSCodec.WriteValue(reply, Read(ln, index, range, out var type), type);
                }
                else if (command == GXDLMSCodec.SetRequest)
                {
                    Write(ln, index, GXDLMSCodec.ReadValue(request, ref pos, out _));
                }
                else
                {
                    Action(ln, index, GXDLMSCodec.ReadValue(request, ref pos, out _));
                }
            }
            catch (GXDLMSException ex)
            {
                reply[1] = (byte)ex.ErrorCode;
            }
            return reply;
        }

        /// <summary>
        /// Client 16 has no authentication, 32 the reader's password (low), 48 the configurator's
        /// (high); each password is the secret of that association.
        /// </summary>
        private bool Associate(byte[] request)
        {
            int client = GXDLMSCodec.ReadUInt16(request, 1);
            int server = (int)GXDLMSCodec.ReadUInt32(request, 3);
            var authentication = (Authentication)request[7];
            int pos = 8;
            var password = (byte[])GXDLMSCodec.ReadValue(request, ref pos, out _);
            if (server != serverAddress && server != 0xFF && server != 0x7FFF)
            {
                return false;
            }
            // High authentication passes when the password sent equals the configurator
            // association's secret, whereas DLMS high-level security runs a challenge exchange
            // built on that secret and never sends it.
            return (client, authentication) switch
            {
                (16, Authentication.None) => true,
                (32, Authentication.Low) => password.SequenceEqual((byte[])objects[ReaderAssociation].Attributes[7]),
                (48, Authentication.High) => password.SequenceEqual((byte[])objects[ConfiguratorAssociation].Attributes[7]),
                _ => false
            };
        }

        private MeterObject Find(string ln) => objects.TryGetValue(ln, out var obj) ? obj : throw new GXDLMSException(4);

        private object Read(string ln, int index, List<object> range, out DataType type)
        {
            var obj = Find(ln);
            object value;
            if (index == 1)
            {
                value = GXDLMSCodec.LogicalNameToBytes(ln);
            }
            else if (obj.ClassId == 8 && index == 2)
            {
                value = new GXDateTime(DateTime.Now + clockOffset);
            }
            else if (obj.ClassId == 7 && index == 2)
            {
                // Selective access compares only each row's first cell, if it is a date-time, with
                // range[0] and range[1], both ends included, and always returns every column; the
                // restricting object and selected columns of a DLMS range descriptor play no part.
                var rows = obj.Rows.Where(row => range == null
                    || row[0] is GXDateTime time && time.Value >= ((GXDateTime)range[0]).Value && time.Value <= ((GXDateTime)range[1]).Value);
                value = Array(rows.Select(row => Structure(row)));
            }
            else if (obj.ClassId == 7 && index == 3)
            {
                value = Array(obj.Columns.Select(it => Structure((ushort)Find(it.Ln).ClassId,
                    GXDLMSCodec.LogicalNameToBytes(it.Ln), (sbyte)it.Attribute, (ushort)0)));
            }
            else if (obj.ClassId == 7 && index == 7)
            {
                value = (uint)obj.Rows.Count;
            }
            else if (!obj.Attributes.TryGetValue(index, out value))
            {
                throw new GXDLMSException(11);
            }
            type = GXDLMSCodec.GetDataType(value);
            return value;
        }

        private void Write(string ln, int index, object value)
        {
            var obj = Find(ln);
            if (index == 1 || obj.ReadOnly.Contains(index))
            {
                throw new GXDLMSException(3);
            }
            if (obj.ClassId == 8 && index == 2)
            {
                clockOffset = (GXDateTime)value - DateTime.Now;
                return;
            }
            if (obj.Attributes.TryGetValue(index, out var old) && old != null && value != null
                && GXDLMSCodec.GetDataType(old) != GXDLMSCodec.GetDataType(value))
            {
                throw new GXDLMSException(12);
            }
            obj.Attributes[index] = value;
        }

        /// <summary>
        /// Disconnect control 1 and 2 switch the relay off and on; profile 1 empties the buffer and 2
        /// captures a row; calendar 1 activates the passive calendar; association 2 replaces the
        /// secret; image transfer 1 to 4 take an image and activate it.
        /// </summary>
        private void Action(string ln, int index, object parameter)
        {
            var obj = Find(ln);
            var attributes = obj.Attributes;
            switch (obj.ClassId, index)
            {
                // Disconnect and reconnect set the output state and the control state (0
                // disconnected, 1 connected) at once; the control mode in attribute 4 is not
                // consulted, whereas in DLMS it decides whether a reconnect first passes through
                // ready-for-reconnection.
                case (70, 1):
                case (70, 2):
                    attributes[2] = index == 2;
                    attributes[3] = new GXEnum((byte)(index == 2 ? 1 : 0));
                    break;
                case (7, 1):
                    obj.Rows.Clear();
                    break;
                case (7, 2):
                    obj.Rows.Add(obj.Columns.Select(it => Capture(it.Ln, it.Attribute)).ToArray());
                    break;
                case (20, 1):
                    for (int i = 2; i <= 5; ++i)
                    {
                        attributes[i] = attributes.GetValueOrDefault(i + 4);
                    }
                    break;
                case (15, 2):
                    attributes[7] = (byte[])parameter;
                    break;
                case (18, 1):
                    var initiate = (List<object>)parameter;
                    imageIdentification = (byte[])initiate[0];
                    image = new byte[Convert.ToInt32(initiate[1])];
                    attributes[6] = new GXEnum(1);
                    break;
                case (18, 2):
                    var block = (List<object>)parameter;
                    var data = (byte[])block[1];
                    // Each block is placed at its number times the block size in attribute 2;
                    // unlike the DLMS image transfer object, nothing records which blocks have
                    // arrived (attribute 3), and the block number is not checked against the image
                    // size.
                    Buffer.BlockCopy(data, 0, image, (int)(Convert.ToUInt32(block[0]) * Convert.ToUInt32(attributes[2])), data.Length);
                    break;
                case (18, 3):
                    // Verification always ends in status 3, verification successful, without
                    // looking at the image.
                    attributes[6] = new GXEnum(3);
                    break;
                case (18, 4):
                    // Activation needs no successful verification first; it only copies the image
                    // identification into the firmware version and sets status 6, activation
                    // successful.
                    objects[FirmwareVersion].Attributes[2] = imageIdentification;
                    attributes[6] = new GXEnum(6);
                    break;
                default:
                    throw new GXDLMSException(11);
            }
        }

        private object Capture(string ln, int attribute)
        {
            try
            {
                return Read(ln, attribute, null, out _);
            }
            catch (GXDLMSException)
            {
                return null;
            }
        }

        private DataType ColumnType((string Ln, int Attribute) column)
        {
            var value = Capture(column.Ln, column.Attribute);
            return value == null ? DataType.None : GXDLMSCodec.GetDataType(value);
        }

        private static GXStructure Structure(IEnumerable<object> items)
        {
            var s = new GXStructure();
            s.AddRange(items);
            return s;
        }

        private static GXStructure Structure(params object[] items) => Structure((IEnumerable<object>)items);

        private static GXArray Array(IEnumerable<object> items)
        {
            var a = new GXArray();
            a.AddRange(items);
            return a;
        }

        /// <summary>A [type, value] pair of meter.json.</summary>
        private static object Parse(JsonElement typed)
        {
            string type = typed[0].GetString();
            var value = typed[1];
            return type switch
            {
                "None" => null,
                "Array" => Array(value.EnumerateArray().Select(Parse)),
                "Structure" => Structure(value.EnumerateArray().Select(Parse)),
                "LogicalName" => GXDLMSCodec.LogicalNameToBytes(value.GetString()),
                _ => ParseCell(value, Enum.Parse<DataType>(type))
            };
        }

        private static object ParseCell(JsonElement value, DataType type)
        {
            if (type is DataType.DateTime or DataType.Date or DataType.Time)
            {
                return ParseDateTime(value.GetString(), type);
            }
            object plain = value.ValueKind switch
            {
                JsonValueKind.String => value.GetString(),
                JsonValueKind.True or JsonValueKind.False => value.GetBoolean(),
                JsonValueKind.Null => null,
                _ => value.TryGetInt64(out long l) ? l : value.GetDouble()
            };
            return type == DataType.None || plain == null ? plain : GXDLMSCodec.ChangeType(plain, type);
        }

        private static GXDateTime ParseDateTime(string text, DataType type)
        {
            if (text.StartsWith('-'))
            {
                int n = int.Parse(text[1..^1]);
                var span = text[^1] switch { 'd' => TimeSpan.FromDays(n), 'h' => TimeSpan.FromHours(n), _ => TimeSpan.FromMinutes(n) };
                var time = DateTime.Now - span;
                return new GXDateTime(new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0));
            }
            var parts = text.Split(' ', '-', ':').Select(it => it == "*" ? -1 : int.Parse(it)).ToArray();
            int[] f = type switch
            {
                DataType.Date => [parts[0], parts[1], parts[2], -1, -1, -1],
                DataType.Time => [-1, -1, -1, parts[0], parts[1], parts[2]],
                _ => parts
            };
            var value = new GXDateTime(f[0], f[1], f[2], f[3], f[4], f[5], -1);
            return type == DataType.Date ? new GXDate(value) : type == DataType.Time ? new GXTime(value) : value;
        }
    }
}
