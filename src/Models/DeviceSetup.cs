/*
 * Collects the meter configuration objects held by the application's driver, reads selected
 * attributes of them through that driver, and writes the results as JSON. The constructor takes
 * each object reference from drv.SObjects. InitListObjAsync pairs those objects with the COSEM
 * attribute numbers to read. StartProccess rebuilds that list and hands it to
 * drv.ReadObjectsConfig, and ToJson runs StartProccess before turning each pair into logical name,
 * attribute and value. listObj is the state these steps share, so a run must finish before the
 * next one starts on the same instance.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Serialization;
using Gurux.DLMS.Objects;
using Newtonsoft.Json;

namespace BrareLix.Models
{
    /// <summary>
    /// The fields share the object instances held in drv.SObjects rather than holding their own, so
    /// a value the driver reads into an object is what ToJson later sees through the matching
    /// field.
    /// </summary>
    [System.Serializable]
    public class DeviceSetup
    {
        /// <summary>
        /// Each readonly field is assigned once, in the constructor, from a drv.SObjects property;
        /// most names match, but some differ, such as _modeImpulseOutputMode1 from leftLED.
        /// </summary>
        private readonly GXDLMSRegister _thresholdFixingVoltageUnbalance;
        private readonly GXDLMSRegister _negativeSequenceUnbalance;
        private readonly GXDLMSData _recordingInterval;
        private readonly GXDLMSData _recordingIntervalTwo;
        private readonly GXDLMSActionSchedule _schedule;
        private readonly GXDLMSData _emergencyTariffNumber;
        private readonly GXDLMSDisconnectControl _disconnectControl;
        private readonly GXDLMSLimiter _powerLimiter;
        private readonly GXDLMSLimiter _amperageLimiter;
        private readonly GXDLMSLimiter _voltageLimiter;
        private readonly GXDLMSLimiter _magnetic;
        private readonly GXDLMSLimiter _imbalanceLimiter;
        private readonly GXDLMSLimiter _temperatureLimiter;
        private readonly GXDLMSData _terminalCover;
        private readonly GXDLMSGprsSetup _gprsSetup;
        private readonly GXDLMSData _gsmUser;
        private readonly GXDLMSData _gsmPassword;
        private readonly GXDLMSAutoConnect _autoConnect;
        private readonly GXDLMSTcpUdpSetup _tcpUdpSetup;
        private readonly GXDLMSPushSetup _pushSetup;
        private readonly GXDLMSData _pushFilter;
        private readonly GXDLMSRegister _porog;
        private readonly GXDLMSRegister _porogTime;
        private readonly GXDLMSData _oneHour;
        private readonly GXDLMSData _twoHour;
        private readonly GXDLMSRegister _powerControlObj;
        private readonly GXDLMSRegister _powerControlHours;
        private readonly GXDLMSRegister _porogTang;
        private readonly GXDLMSRegister _controlTgTime;
        private readonly GXDLMSRegister _matchedPowerSupplyVoltage;
        private readonly GXDLMSRegister _voltageSurgePrecent;
        private readonly GXDLMSRegister _voltageDipPrecent;
        private readonly GXDLMSRegister _powerFailurePrecent;
        private readonly GXDLMSRegister _frequencyDeviationThreshold;
        private readonly GXDLMSData _modeImpulseOutputMode1;
        private readonly GXDLMSData _modeImpulseOutputMode2;
        private readonly GXDLMSData _meterConstantActiveEnergy;
        private readonly GXDLMSData _meterConstantReactiveEnergy;
        private readonly GXDLMSData _jki;
        private readonly GXDLMSProfileGeneric _displayObject;
        private readonly GXDLMSHdlcSetup _hdlcSetup2;
        private readonly GXDLMSHdlcSetup _hdlcSetup1;
        private readonly GXDLMSAssociationLogicalName _readerAccess;
        private readonly GXDLMSAssociationLogicalName _configAccess;
        private readonly GXDLMSClock _gXDLMSClock;

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this calendar object; calendarHelper has no
        /// such attribute.
        /// </summary>
        [XmlIgnore] private GXDLMSActivityCalendar calendarGX;
        private CalendarHelper calendarHelper;

        /// <summary>
        /// The reserve pair is built from the same drv.SObjects.calendar property as the main pair
        /// above.
        /// </summary>
        [XmlIgnore] private GXDLMSActivityCalendar calendarGXReserve;
        [XmlIgnore] private CalendarHelper calendarHelperReserve;

        /// <summary>
        /// Each pair is a DLMS object and a 1-based attribute number to read. An object appears
        /// once per attribute, so _pushSetup has five entries. The initializer means the list is
        /// never null, even before InitListObjAsync runs.
        /// </summary>
        private List<KeyValuePair<GXDLMSObject, int>> listObj = new List<KeyValuePair<GXDLMSObject, int>>();

        /// <summary>
        /// Field initializers run before the constructor body, so drv is set before the constructor
        /// reads drv.SObjects. The application's main window must be a MainWindow: another window
        /// type makes the cast throw, and a null window makes the .driver access throw.
        /// </summary>
        [XmlIgnore] private Driver drv = ((MainWindow)Application.Current.MainWindow).driver;

        /// <summary>
        /// Only references are copied here and nothing is read from the meter, so the objects hold
        /// whatever values the driver last stored in them.
        /// </summary>
        public DeviceSetup()
        {
            calendarGX = drv.SObjects.calendar;
            calendarHelper = new CalendarHelper();
            calendarHelper.CreatePassive((calendarGX));
            
            calendarGXReserve = drv.SObjects.calendar;
            calendarHelperReserve = new CalendarHelper();
            calendarHelperReserve.CreatePassive((calendarGXReserve));
            
            _thresholdFixingVoltageUnbalance = drv.SObjects.ThresholdFixingVoltageUnbalance;
            _negativeSequenceUnbalance = drv.SObjects.NegativeSequenceUnbalance;
            
            _gXDLMSClock = drv.SObjects.Clock;
            _configAccess = drv.SObjects.configAccess;
            _readerAccess = drv.SObjects.readerAccess;

            _hdlcSetup1 = drv.SObjects.HdlcSetup1;
            _hdlcSetup2 = drv.SObjects.HdlcSetup2;
            _displayObject = drv.SObjects.displayObject;

            _jki = drv.SObjects.JKI;
            _meterConstantReactiveEnergy = drv.SObjects.MeterConstantReactiveEnergy;
            _meterConstantActiveEnergy = drv.SObjects.MeterConstantActiveEnergy;
            // The right LED object maps to output mode 2 and the left one to mode 1.
            _modeImpulseOutputMode2 = drv.SObjects.rightLED;
            _modeImpulseOutputMode1 = drv.SObjects.leftLED;

            _frequencyDeviationThreshold = drv.SObjects.FrequencyDeviationThreshold;
            _powerFailurePrecent = drv.SObjects.powerFailurePrecent;
            _voltageDipPrecent = drv.SObjects.voltageDipPrecent;
            _voltageSurgePrecent = drv.SObjects.voltageSurgePrecent;
            _matchedPowerSupplyVoltage = drv.SObjects.MatchedPowerSupplyVoltage;
            _controlTgTime = drv.SObjects.controlTgTime;
            _porogTang = drv.SObjects.porogTang;
            _powerControlHours = drv.SObjects.powerControlHours;
            _powerControlObj = drv.SObjects.powerControlObj;
            _twoHour = drv.SObjects.twoHour;
            _oneHour = drv.SObjects.oneHour;
            _porogTime = drv.SObjects.porogTime;
            _porog = drv.SObjects.porog;
            _pushFilter = drv.SObjects.PushFilter;
            _pushSetup = drv.SObjects.PushSetup;
            _tcpUdpSetup = drv.SObjects.tcpUdpSetup;
            _autoConnect = drv.SObjects.AutoConnect;
            _gsmPassword = drv.SObjects.GsmPassword;
            _gsmUser = drv.SObjects.GsmUser;
            _gprsSetup = drv.SObjects.GprsSetup;

            _terminalCover = drv.SObjects.TerminalCover;
            _temperatureLimiter = drv.SObjects.TemperatureLimiter;
            _imbalanceLimiter = drv.SObjects.ImbalanceLimiter;
            _magnetic = drv.SObjects.MagneticLimiter;
            _voltageLimiter = drv.SObjects.VoltageLimiter;
            _amperageLimiter = drv.SObjects.AmperageLimiter;
            _powerLimiter = drv.SObjects.PowerLimiter;

            _disconnectControl = drv.SObjects.disconnectControl;
            _emergencyTariffNumber = drv.SObjects.emergencyTariffNumber;
            _schedule = drv.SObjects.schedule;

            _recordingIntervalTwo = drv.SObjects.recordingIntervalTwo;
            _recordingInterval = drv.SObjects.recordingInterval;
        }

        /// <summary>
        /// Rebuilds listObj on a thread-pool thread. List&lt;T&gt; is not synchronized, so this
        /// method must not overlap with StartProccess or ToJson on the same instance.
        /// </summary>
        public async Task InitListObjAsync()
        {
            await Task.Run(() =>
            {
                // Clearing first means that repeated runs replace the pairs instead of appending
                // duplicates.
                listObj.Clear();

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_negativeSequenceUnbalance, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_thresholdFixingVoltageUnbalance, 2));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_jki, 2));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_displayObject, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_displayObject, 4));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_hdlcSetup2, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_hdlcSetup1, 2));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_readerAccess, 7));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_configAccess, 7));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_meterConstantReactiveEnergy, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_meterConstantActiveEnergy, 2));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_modeImpulseOutputMode2, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_modeImpulseOutputMode1, 2));

                // For these registers, attribute 3 (scaler_unit in a COSEM register) is listed
                // before value attribute 2, and the list keeps that order when it is passed on.
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_frequencyDeviationThreshold, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_frequencyDeviationThreshold, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_powerFailurePrecent, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_voltageDipPrecent, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_voltageSurgePrecent, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_matchedPowerSupplyVoltage, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_matchedPowerSupplyVoltage, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_controlTgTime, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_porogTang, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_porogTang, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_powerControlHours, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_powerControlObj, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_twoHour, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_oneHour, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_porogTime, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_porog, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_pushFilter, 2));
                // Push setup attributes 2, 3, 4, 5 and 7 are queued, and attribute 6 is not.
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_pushSetup, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_pushSetup, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_pushSetup, 4));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_pushSetup, 5));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_pushSetup, 7));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_tcpUdpSetup, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_autoConnect, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_autoConnect, 6));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_gsmPassword, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_gsmUser, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_gprsSetup, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_gprsSetup, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_terminalCover, 2));

                // Limiter attributes 3 and 6 are read for every limiter. Attribute 7 is read only
                // for the temperature, magnetic and voltage limiters.
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_temperatureLimiter, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_temperatureLimiter, 6));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_temperatureLimiter, 7));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_imbalanceLimiter, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_imbalanceLimiter, 6));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_magnetic, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_magnetic, 6));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_magnetic, 7));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_voltageLimiter, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_voltageLimiter, 6));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_voltageLimiter, 7));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_amperageLimiter, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_amperageLimiter, 6));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_powerLimiter, 3));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_powerLimiter, 6));

                // Attribute 4 of a disconnect control object is its control mode.
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_disconnectControl, 4));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_emergencyTariffNumber, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_schedule, 2));

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_recordingIntervalTwo, 2));
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_recordingInterval, 2));

                // Only attribute 3 (time zone) of the clock is read, not the time itself.
                listObj.Add(new KeyValuePair<GXDLMSObject, int>(_gXDLMSClock, 3));
            });
        }

        /// <summary>
        /// Builds the list and then waits for drv.ReadObjectsConfig to process it. Both steps run
        /// inside one Task.Run, and the list is complete before it is handed on.
        /// </summary>
        public async Task StartProccess()
        {
            await Task.Run(async () =>
            {
                await InitListObjAsync();
                await drv.ReadObjectsConfig(listObj);
            });
        }

        /// <summary>
        /// Reads the configuration again on every call. Each pair then becomes a JSON item whose
        /// value is the attribute number minus one used as an index into GetValues(): for
        /// _pushSetup with attribute 7, Value is GetValues()[6].
        /// </summary>
        public async Task<string> ToJson()
        {
            await StartProccess();
            // Every field is private, so the read values are written as the list of logical
            // name, attribute and value that was read.
            return JsonConvert.SerializeObject(listObj.Select(it => new { it.Key.LogicalName, Attribute = it.Value, Value = it.Key.GetValues()[it.Value - 1] }));
        }

        /// <summary>
        /// Json.NET creates the instance through the public parameterless constructor, so the
        /// driver's main window must exist here too. The result is null when the text is the JSON
        /// literal null.
        /// </summary>
        public static DeviceSetup? FromJson(string json)
        {
            return JsonConvert.DeserializeObject<DeviceSetup>(json);
        }
    }
}
