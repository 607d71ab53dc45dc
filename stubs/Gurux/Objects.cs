// Stand-in for the Gurux libraries: the COSEM interface classes the program's catalogue holds.
//
// Each object keeps its attribute values (element i of the store is attribute i+1) and the data
// type each attribute was read with. GetValues gives them in the shapes the program reads;
// SetValue takes a value in that shape back; GetWireValue and SetWireValue convert to and from
// the values that travel to the meter.
using System.Net;
using System.Text;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Internal;
using Gurux.DLMS.Objects.Enums;

namespace Gurux.DLMS.Objects
{
    public class GXDLMSObject
    {
        private readonly Dictionary<int, DataType> types = new();
        protected readonly object[] values;

        public string LogicalName { get; set; }
        public string Description { get; set; }

        /// <summary>COSEM interface class id.</summary>
        public int ClassId { get; }

        public GXDLMSObject() : this(0, 1) { }

        protected GXDLMSObject(int classId, int attributeCount)
        {
            ClassId = classId;
            values = new object[attributeCount];
        }

        /// <summary>An object of the class with this id, or a plain object for an unknown class.</summary>
        public static GXDLMSObject Create(int classId, string ln)
        {
            GXDLMSObject obj = classId switch
            {
                1 => new GXDLMSData(),
                3 => new GXDLMSRegister(),
                7 => new GXDLMSProfileGeneric(),
                8 => new GXDLMSClock(),
                11 => new GXDLMSSpecialDaysTable(),
                15 => new GXDLMSAssociationLogicalName(),
                18 => new GXDLMSImageTransfer(),
                19 => new GXDLMSIECOpticalPortSetup(),
                20 => new GXDLMSActivityCalendar(),
                22 => new GXDLMSActionSchedule(),
                23 => new GXDLMSHdlcSetup(),
                29 => new GXDLMSAutoConnect(),
                40 => new GXDLMSPushSetup(),
                41 => new GXDLMSTcpUdpSetup(),
                42 => new GXDLMSIp4Setup(),
                45 => new GXDLMSGprsSetup(),
                70 => new GXDLMSDisconnectControl(),
                71 => new GXDLMSLimiter(),
                _ => new GXDLMSObject()
            };
            obj.LogicalName = ln;
            return obj;
        }

        public DataType GetDataType(int index) => types.TryGetValue(index, out var type) ? type : DataType.None;

        public void SetDataType(int index, DataType type) => types[index] = type;

        /// <summary>Every attribute; element i is attribute i+1, the first the logical name.</summary>
        public virtual object[] GetValues()
        {
            var result = (object[])values.Clone();
            result[0] = LogicalName;
            return result;
        }

        /// <summary>Stores a value given in the shape GetValues returns it.</summary>
        public virtual void SetValue(int index, object value) => SetWireValue(index, value);

        /// <summary>The value of an attribute as it is sent to the meter.</summary>
        public virtual object GetWireValue(int index)
        {
            CheckIndex(index);
            return index == 1 ? GXDLMSCodec.LogicalNameToBytes(LogicalName) : values[index - 1];
        }

        /// <summary>Stores a value as it came from the meter.</summary>
        public virtual void SetWireValue(int index, object value)
        {
            CheckIndex(index);
            if (index == 1)
            {
                LogicalName = value is byte[] ln ? GXDLMSCodec.BytesToLogicalName(ln) : value?.ToString();
            }
            else
            {
                values[index - 1] = value;
            }
        }

        private void CheckIndex(int index)
        {
            if (index < 1 || index > values.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Attribute " + index + " does not exist.");
            }
        }

        protected static string ToText(object value) => value is byte[] b ? Encoding.ASCII.GetString(b) : value?.ToString();

        protected static GXStructure Structure(params object[] items)
        {
            var s = new GXStructure();
            s.AddRange(items);
            return s;
        }

        protected static GXArray Array(System.Collections.IEnumerable items)
        {
            var a = new GXArray();
            if (items != null)
            {
                a.AddRange(items.Cast<object>());
            }
            return a;
        }

        protected static List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>> ToCaptureObjects(object value)
        {
            if (value is List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>> list)
            {
                return list;
            }
            return ((IEnumerable<object>)value ?? []).Cast<List<object>>().Select(it =>
                new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(
                    Create(Convert.ToInt32(it[0]), GXDLMSCodec.BytesToLogicalName((byte[])it[1])),
                    new GXDLMSCaptureObject(Convert.ToInt32(it[2]), Convert.ToInt32(it[3])))).ToList();
        }

        protected static GXArray FromCaptureObjects(object value)
        {
            return Array(((List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>)value)?.Select(it =>
                Structure((ushort)it.Key.ClassId, GXDLMSCodec.LogicalNameToBytes(it.Key.LogicalName),
                    (sbyte)it.Value.AttributeIndex, (ushort)it.Value.DataIndex)));
        }
    }

    public class GXDLMSData : GXDLMSObject
    {
        public GXDLMSData() : base(1, 2) { }

        public GXDLMSData(string ln) : this() => LogicalName = ln;

        public object Value { get => values[1]; set => values[1] = value; }

        public override void SetWireValue(int index, object value)
        {
            base.SetWireValue(index, index == 2 && value is GXEnum e ? e.Value : value);
        }
    }

    /// <summary>
    /// A register: its value is read multiplied by Scaler and written divided by it.
    /// </summary>
    public class GXDLMSRegister : GXDLMSObject
    {
        public GXDLMSRegister() : base(3, 3) { }

        public GXDLMSRegister(string ln) : this() => LogicalName = ln;

        public object Value { get => values[1]; set => values[1] = value; }

        public double Scaler { get; set; } = 1;

        public Unit Unit { get; set; }

        public override object[] GetValues()
        {
            var result = base.GetValues();
            result[2] = Structure(Scaler, Unit);
            return result;
        }

        public override void SetValue(int index, object value)
        {
            if (index == 2)
            {
                Value = value;
            }
            else if (index == 3 && value is not GXStructure)
            {
                Scaler = Convert.ToDouble(value);
            }
            else
            {
                SetWireValue(index, value);
            }
        }

        public override object GetWireValue(int index)
        {
            if (index == 2 && Scaler != 1 && (IsNumber(Value) || Value is string text && double.TryParse(text, out _)))
            {
                return Convert.ToDouble(Value) / Scaler;
            }
            if (index == 3)
            {
                return Structure((sbyte)Math.Round(Math.Log10(Scaler)), Unit);
            }
            return base.GetWireValue(index);
        }

        public override void SetWireValue(int index, object value)
        {
            if (index == 2 && Scaler != 1 && IsNumber(value))
            {
                Value = Convert.ToDouble(value) * Scaler;
            }
            else if (index == 3)
            {
                var s = (List<object>)value;
                Scaler = s[0] is double d ? d : Math.Pow(10, Convert.ToInt32(s[0]));
                Unit = (Unit)Convert.ToInt32(s[1] is GXEnum e ? e.Value : s[1]);
            }
            else
            {
                base.SetWireValue(index, value is GXEnum e ? e.Value : value);
            }
        }

        private static bool IsNumber(object value) => value is sbyte or byte or short or ushort or int or uint or long or ulong or float or double;
    }

    /// <summary>
    /// A profile: attribute 2 is the buffer (object[][]), 3 the capture objects, 4 the capture
    /// period and 7 the entries in use.
    /// </summary>
    public class GXDLMSProfileGeneric : GXDLMSObject
    {
        public GXDLMSProfileGeneric() : base(7, 8)
        {
            values[1] = new List<object[]>();
            values[2] = new List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>();
        }

        public List<object[]> Buffer => (List<object[]>)values[1];

        public List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>> CaptureObjects =>
            (List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>)values[2];

        public override object[] GetValues()
        {
            var result = base.GetValues();
            result[1] = Buffer.ToArray();
            return result;
        }

        public override object GetWireValue(int index)
        {
            return index switch
            {
                2 => Array(Buffer.Select(row => Structure(row))),
                3 => FromCaptureObjects(values[2]),
                4 or 7 or 8 => values[index - 1] == null ? null : Convert.ToUInt32(values[index - 1]),
                _ => base.GetWireValue(index)
            };
        }

        public override void SetWireValue(int index, object value)
        {
            switch (index)
            {
                case 2:
                    values[1] = value as List<object[]> ?? (value as IEnumerable<object[]>)?.ToList()
                        ?? ((IEnumerable<object>)value ?? []).Select(row => ((List<object>)row).ToArray()).ToList();
                    break;
                case 3:
                    values[2] = ToCaptureObjects(value);
                    break;
                case 4:
                case 7:
                    values[index - 1] = Convert.ToInt32(value);
                    break;
                default:
                    base.SetWireValue(index, value is GXEnum e ? e.Value : value);
                    break;
            }
        }
    }

    public class GXDLMSCaptureObject
    {
        public int AttributeIndex { get; set; }
        public int DataIndex { get; set; }

        public GXDLMSCaptureObject() { }

        public GXDLMSCaptureObject(int attributeIndex, int dataIndex)
        {
            AttributeIndex = attributeIndex;
            DataIndex = dataIndex;
        }
    }

    /// <summary>The clock: attribute 2 is the time, 3 the time zone in minutes.</summary>
    public class GXDLMSClock : GXDLMSObject
    {
        /// <summary>
        /// The clock has no Time or TimeZone property in this stub, unlike Gurux's GXDLMSClock. Its
        /// attributes live only in the value store and are reached through GetValues, SetValue and
        /// the wire methods.
        /// </summary>
        public GXDLMSClock() : base(8, 9) { }

        public override object GetWireValue(int index) =>
            index == 3 && values[2] != null ? Convert.ToInt16(values[2]) : base.GetWireValue(index);

        public override void SetWireValue(int index, object value)
        {
            base.SetWireValue(index, index == 3 ? Convert.ToInt32(value) : value is GXEnum e ? e.Value : value);
        }
    }

    public class GXDLMSSpecialDay
    {
        public ushort Index { get; set; }
        public GXDate Date { get; set; }
        public byte DayId { get; set; }
    }

    public class GXDLMSSpecialDaysTable : GXDLMSObject
    {
        public GXDLMSSpecialDaysTable() : base(11, 2) { }

        public GXDLMSSpecialDay[] Entries { get => (GXDLMSSpecialDay[])values[1]; set => values[1] = value; }

        public override object GetWireValue(int index) => index == 2
            ? Array(Entries?.Select(it => Structure(it.Index, it.Date, it.DayId)))
            : base.GetWireValue(index);

        public override void SetWireValue(int index, object value)
        {
            if (index == 2 && value is not GXDLMSSpecialDay[])
            {
                value = ((IEnumerable<object>)value).Cast<List<object>>().Select(it => new GXDLMSSpecialDay
                {
                    Index = Convert.ToUInt16(it[0]),
                    Date = it[1] as GXDate ?? new GXDate((GXDateTime)it[1]),
                    DayId = Convert.ToByte(it[2])
                }).ToArray();
            }
            base.SetWireValue(index, value);
        }
    }

    /// <summary>An association; attribute 7 is its secret.</summary>
    public class GXDLMSAssociationLogicalName : GXDLMSObject
    {
        public GXDLMSAssociationLogicalName() : base(15, 11) { }

        public byte[] Secret { get => (byte[])values[6]; set => values[6] = value; }
    }

    /// <summary>Image transfer: attribute 2 is the block size, 5 whether transfer is enabled.</summary>
    public class GXDLMSImageTransfer : GXDLMSObject
    {
        /// <summary>
        /// ImageBlockSize and ImageTransferEnabled are read-only here, unlike Gurux's
        /// GXDLMSImageTransfer, where they can be set. In this stub they change only when SetValue
        /// or SetWireValue stores attribute 2 or 5.
        /// </summary>
        public GXDLMSImageTransfer() : base(18, 7) { }

        public uint ImageBlockSize => Convert.ToUInt32(values[1]);

        public bool ImageTransferEnabled => values[4] is true;
    }

    public class GXDLMSIECOpticalPortSetup : GXDLMSObject
    {
        /// <summary>
        /// The optical port setup has no typed properties in this stub, unlike Gurux's
        /// GXDLMSIECOpticalPortSetup. Its nine attributes stay in the value store exactly as they
        /// were given.
        /// </summary>
        public GXDLMSIECOpticalPortSetup() : base(19, 9) { }
    }

    public class GXDLMSDayProfileAction
    {
        public GXTime StartTime { get; set; }
        public string ScriptLogicalName { get; set; }
        public ushort ScriptSelector { get; set; }

        public GXDLMSDayProfileAction() { }

        public GXDLMSDayProfileAction(GXTime startTime, string scriptLogicalName, ushort scriptSelector)
        {
            StartTime = startTime;
            ScriptLogicalName = scriptLogicalName;
            ScriptSelector = scriptSelector;
        }
    }

    public class GXDLMSDayProfile
    {
        public int DayId { get; set; }
        public GXDLMSDayProfileAction[] DaySchedules { get; set; }

        public GXDLMSDayProfile() { }

        public GXDLMSDayProfile(int dayId, GXDLMSDayProfileAction[] schedules)
        {
            DayId = dayId;
            DaySchedules = schedules;
        }
    }

    public class GXDLMSSeasonProfile
    {
        public byte[] Name { get; set; }
        public GXDateTime Start { get; set; }
        public byte[] WeekName { get; set; }

        public GXDLMSSeasonProfile() { }

        public GXDLMSSeasonProfile(string name, GXDateTime start, string weekName)
        {
            Name = Encoding.ASCII.GetBytes(name);
            Start = start;
            WeekName = Encoding.ASCII.GetBytes(weekName);
        }
    }

    /// <summary>
    /// The activity calendar: names (2, 6), seasons (3, 7), weeks (4, 8) and day profiles (5, 9) of
    /// the active and the passive calendar, and the passive calendar's activation time (10).
    /// </summary>
    public class GXDLMSActivityCalendar : GXDLMSObject
    {
        public GXDLMSActivityCalendar() : base(20, 10) { }

        public string CalendarNameActive { get => (string)values[1]; set => values[1] = value; }
        public GXDLMSSeasonProfile[] SeasonProfileActive { get => (GXDLMSSeasonProfile[])values[2]; set => values[2] = value; }
        public GXDLMSWeekProfile[] WeekProfileTableActive { get => (GXDLMSWeekProfile[])values[3]; set => values[3] = value; }
        public GXDLMSDayProfile[] DayProfileTableActive { get => (GXDLMSDayProfile[])values[4]; set => values[4] = value; }
        public string CalendarNamePassive { get => (string)values[5]; set => values[5] = value; }
        public GXDLMSSeasonProfile[] SeasonProfilePassive { get => (GXDLMSSeasonProfile[])values[6]; set => values[6] = value; }
        public GXDLMSWeekProfile[] WeekProfileTablePassive { get => (GXDLMSWeekProfile[])values[7]; set => values[7] = value; }
        public GXDLMSDayProfile[] DayProfileTablePassive { get => (GXDLMSDayProfile[])values[8]; set => values[8] = value; }
        public GXDateTime Time { get => (GXDateTime)values[9]; set => values[9] = value; }

        public override object GetWireValue(int index)
        {
            object value = values[index - 1];
            return index switch
            {
                2 or 6 => value == null ? null : Encoding.ASCII.GetBytes((string)value),
                3 or 7 => Array(((GXDLMSSeasonProfile[])value)?.Select(it => Structure(it.Name, it.Start, it.WeekName))),
                4 or 8 => Array(((GXDLMSWeekProfile[])value)?.Select(it => Structure(it.Name,
                    (byte)it.Monday, (byte)it.Tuesday, (byte)it.Wednesday, (byte)it.Thursday, (byte)it.Friday, (byte)it.Saturday, (byte)it.Sunday))),
                5 or 9 => Array(((GXDLMSDayProfile[])value)?.Select(it => Structure((byte)it.DayId,
                    Array(it.DaySchedules?.Select(a => Structure(a.StartTime, GXDLMSCodec.LogicalNameToBytes(a.ScriptLogicalName), a.ScriptSelector)))))),
                _ => base.GetWireValue(index)
            };
        }

        public override void SetWireValue(int index, object value)
        {
            var items = (value as GXArray)?.Cast<List<object>>().ToList();
            switch (index)
            {
                case 2 or 6:
                    value = ToText(value);
                    break;
                case 3 or 7 when items != null:
                    value = items.Select(it => new GXDLMSSeasonProfile { Name = (byte[])it[0], Start = (GXDateTime)it[1], WeekName = (byte[])it[2] }).ToArray();
                    break;
                case 4 or 8 when items != null:
                    value = items.Select(it => new GXDLMSWeekProfile
                    {
                        Name = (byte[])it[0], Monday = Convert.ToInt32(it[1]), Tuesday = Convert.ToInt32(it[2]), Wednesday = Convert.ToInt32(it[3]),
                        Thursday = Convert.ToInt32(it[4]), Friday = Convert.ToInt32(it[5]), Saturday = Convert.ToInt32(it[6]), Sunday = Convert.ToInt32(it[7])
                    }).ToArray();
                    break;
                case 5 or 9 when items != null:
                    value = items.Select(it => new GXDLMSDayProfile(Convert.ToInt32(it[0]),
                        ((IEnumerable<object>)it[1]).Cast<List<object>>().Select(a => new GXDLMSDayProfileAction(
                            a[0] as GXTime ?? new GXTime((GXDateTime)a[0]), GXDLMSCodec.BytesToLogicalName((byte[])a[1]), Convert.ToUInt16(a[2]))).ToArray())).ToArray();
                    break;
            }
            base.SetWireValue(index, value);
        }
    }

    /// <summary>
    /// A single action schedule: attribute 2 is "script selector" text, 4 the execution times.
    /// </summary>
    public class GXDLMSActionSchedule : GXDLMSObject
    {
        public GXDLMSActionSchedule() : base(22, 4) { }

        public GXDateTime[] ExecutionTime { get => (GXDateTime[])values[3]; set => values[3] = value; }

        public override object GetWireValue(int index)
        {
            if (index == 2 && values[1] is string text)
            {
                var parts = text.Split(' ');
                return Structure(GXDLMSCodec.LogicalNameToBytes(parts[0]), Convert.ToUInt16(parts[1]));
            }
            return index == 4
                ? Array(ExecutionTime?.Select(it => Structure(new GXTime(it), new GXDate(it))))
                : base.GetWireValue(index);
        }

        public override void SetWireValue(int index, object value)
        {
            if (index == 2 && value is List<object> script)
            {
                value = GXDLMSCodec.BytesToLogicalName((byte[])script[0]) + " " + script[1];
            }
            else if (index == 4 && value is not GXDateTime[])
            {
                value = ((IEnumerable<object>)value).Cast<List<object>>().Select(it =>
                {
                    GXDateTime time = (GXDateTime)it[0], date = (GXDateTime)it[1];
                    var skip = (time.Skip & ~DateTimeSkips.Date) | (date.Skip & DateTimeSkips.Date);
                    return new GXDateTime(date.Value.Year, date.Value.Month, date.Value.Day, time.Value.Hour, time.Value.Minute, time.Value.Second, 0) { Skip = skip };
                }).ToArray();
            }
            base.SetWireValue(index, value is GXEnum e ? e.Value : value);
        }
    }

    /// <summary>HDLC setup: attribute 2 is the baud rate.</summary>
    public class GXDLMSHdlcSetup : GXDLMSObject
    {
        /// <summary>
        /// There is no CommunicationSpeed property in this stub, unlike Gurux's GXDLMSHdlcSetup.
        /// The baud rate exists only as attribute 2 in the store, converted to BaudRate when it is
        /// set.
        /// </summary>
        public GXDLMSHdlcSetup() : base(23, 9) { }

        public GXDLMSHdlcSetup(string ln) : this() => LogicalName = ln;

        public override void SetWireValue(int index, object value)
        {
            base.SetWireValue(index, index == 2 ? (BaudRate)Convert.ToInt32(value is GXEnum e ? e.Value : value) : value);
        }
    }

    /// <summary>
    /// Auto connect: attribute 2 is the mode, 3 the repetitions, 4 the delay, 5 the calling
    /// windows, 6 the destinations.
    /// </summary>
    public class GXDLMSAutoConnect : GXDLMSObject
    {
        /// <summary>
        /// The mode, repetitions, delay, calling windows and destinations have no properties in
        /// this stub, unlike Gurux's GXDLMSAutoConnect, which exposes them as typed members. Here
        /// they are held only in the attribute store.
        /// </summary>
        public GXDLMSAutoConnect() : base(29, 6) { }

        public override object GetWireValue(int index)
        {
            object value = values[index - 1];
            return index switch
            {
                5 => Array(((KeyValuePair<GXDateTime, GXDateTime>[])value)?.Select(it => Structure(it.Key, it.Value))),
                6 => Array(((System.Collections.IEnumerable)value)?.Cast<object>().Select(it => it as byte[] ?? Encoding.ASCII.GetBytes(it.ToString()))),
                _ => base.GetWireValue(index)
            };
        }

        public override void SetWireValue(int index, object value)
        {
            value = index switch
            {
                2 => (AutoConnectMode)Convert.ToInt32(value is GXEnum e ? e.Value : value),
                3 or 4 => Convert.ToInt32(value),
                5 when value is GXArray a => a.Cast<List<object>>().Select(it => new KeyValuePair<GXDateTime, GXDateTime>((GXDateTime)it[0], (GXDateTime)it[1])).ToArray(),
                6 when value is GXArray a => a.Select(ToText).ToArray(),
                _ => value
            };
            base.SetWireValue(index, value);
        }
    }

    /// <summary>
    /// Push setup, version 0: attribute 3 is "service destination message" text.
    /// </summary>
    public class GXDLMSPushSetup : GXDLMSObject
    {
        public GXDLMSPushSetup() : base(40, 7) { }

        public string Destination { get; set; }
        public ServiceType Service { get; set; }
        public MessageType Message { get; set; }

        public List<KeyValuePair<GXDateTime, GXDateTime>> CommunicationWindow
        {
            get => (List<KeyValuePair<GXDateTime, GXDateTime>>)values[3];
            set => values[3] = value;
        }

        public ushort RandomisationStartInterval { get => Convert.ToUInt16(values[4]); set => values[4] = value; }

        public ushort RepetitionDelay { get => Convert.ToUInt16(values[6]); set => values[6] = value; }

        public override object[] GetValues()
        {
            var result = base.GetValues();
            result[2] = Service + " " + Destination + " " + Message;
            return result;
        }

        public override object GetWireValue(int index)
        {
            return index switch
            {
                2 => FromCaptureObjects(values[1]),
                3 => Structure(Service, Encoding.ASCII.GetBytes(Destination ?? ""), Message),
                4 => Array(CommunicationWindow?.Select(it => Structure(it.Key, it.Value))),
                _ => base.GetWireValue(index)
            };
        }

        public override void SetWireValue(int index, object value)
        {
            switch (index)
            {
                case 2:
                    value = ToCaptureObjects(value);
                    break;
                case 3:
                    if (value is string text)
                    {
                        var parts = text.Split(' ');
                        value = new List<object> { Enum.Parse<ServiceType>(parts[0]), parts[1], Enum.Parse<MessageType>(parts[2]) };
                    }
                    var s = (List<object>)value;
                    Service = (ServiceType)Convert.ToInt32(s[0] is GXEnum e ? e.Value : s[0]);
                    Destination = ToText(s[1]);
                    Message = (MessageType)Convert.ToInt32(s[2] is GXEnum m ? m.Value : s[2]);
                    return;
                case 4 when value is GXArray a:
                    value = a.Cast<List<object>>().Select(it => new KeyValuePair<GXDateTime, GXDateTime>((GXDateTime)it[0], (GXDateTime)it[1])).ToList();
                    break;
            }
            base.SetWireValue(index, value);
        }
    }

    /// <summary>TCP-UDP setup: attribute 2 is the port.</summary>
    public class GXDLMSTcpUdpSetup : GXDLMSObject
    {
        public GXDLMSTcpUdpSetup() : base(41, 6) { }

        public int Port { get => Convert.ToInt32(values[1]); set => values[1] = value; }

        public override object GetWireValue(int index) => index == 2 ? Convert.ToUInt16(values[1]) : base.GetWireValue(index);

        public override void SetWireValue(int index, object value) => base.SetWireValue(index, index == 2 ? Convert.ToInt32(value) : value);
    }

    /// <summary>IPv4 setup: attribute 3 is the address.</summary>
    public class GXDLMSIp4Setup : GXDLMSObject
    {
        /// <summary>
        /// The IPv4 setup has no typed properties in this stub, unlike Gurux's GXDLMSIp4Setup. Only
        /// the address attribute is converted; the other attributes are stored as given.
        /// </summary>
        public GXDLMSIp4Setup() : base(42, 10) { }

        public override object GetWireValue(int index) =>
            index == 3 && values[2] is IPAddress ip ? GXDLMSCodec.ReadUInt32(ip.GetAddressBytes(), 0) : base.GetWireValue(index);

        public override void SetWireValue(int index, object value)
        {
            if (index == 3 && value is uint address)
            {
                value = new IPAddress(new[] { (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address });
            }
            base.SetWireValue(index, value);
        }
    }

    /// <summary>GPRS setup: attribute 2 is the access point name.</summary>
    public class GXDLMSGprsSetup : GXDLMSObject
    {
        /// <summary>
        /// There is no APN property in this stub, unlike Gurux's GXDLMSGprsSetup. The access point
        /// name is kept only as attribute 2 text in the store.
        /// </summary>
        public GXDLMSGprsSetup() : base(45, 4) { }

        public override object GetWireValue(int index) =>
            index == 2 && values[1] != null ? Encoding.ASCII.GetBytes(values[1].ToString()) : base.GetWireValue(index);

        public override void SetWireValue(int index, object value) => base.SetWireValue(index, index == 2 ? ToText(value) : value);
    }

    /// <summary>
    /// Disconnect control: attribute 2 is the output state, 3 the control state, 4 the control mode.
    /// </summary>
    public class GXDLMSDisconnectControl : GXDLMSObject
    {
        /// <summary>
        /// The output state, control state and control mode are reachable only through the
        /// attribute store in this stub, unlike Gurux's GXDLMSDisconnectControl, which exposes
        /// OutputState, ControlState and ControlMode properties.
        /// </summary>
        public GXDLMSDisconnectControl() : base(70, 4) { }

        public GXDLMSDisconnectControl(string ln) : this() => LogicalName = ln;

        public override void SetWireValue(int index, object value)
        {
            object number = value is GXEnum e ? e.Value : value;
            base.SetWireValue(index, index == 3 ? (ControlState)Convert.ToInt32(number) : index == 4 ? (ControlMode)Convert.ToInt32(number) : value);
        }
    }

    /// <summary>Limiter: attribute 3 is the active threshold, 6 and 7 the durations.</summary>
    public class GXDLMSLimiter : GXDLMSObject
    {
        /// <summary>
        /// The limiter has no typed properties in this stub, unlike Gurux's GXDLMSLimiter. Its
        /// eleven attributes live only in the value store and pass through the base wire conversion
        /// unchanged.
        /// </summary>
        public GXDLMSLimiter() : base(71, 11) { }
    }

    /// <summary>
    /// This is an empty list in this stub, unlike Gurux's GXDLMSObjectCollection, which adds
    /// lookups such as FindByLN on top of the list.
    /// </summary>
    public class GXDLMSObjectCollection : List<GXDLMSObject>
    {
    }
}
