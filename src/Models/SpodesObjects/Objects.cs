/*
 * Builds a fixed catalogue of named meter data points for a DLMS/COSEM client built on Gurux. Each
 * public field is a SpodesObject that pairs one member of a single SPODESObjects instance with a
 * number and an integer id. The number is an attribute index, except in entries whose names say
 * Reset, Capture, Activate or Method, where it is used as a method index. The whole catalogue is
 * built once, in textual order, when the type is initialized: SObjects is created first, and each
 * later initializer reads one of its members. Ids repeat across unrelated entries, and nothing
 * here checks the numbers or the ids, so only the field itself identifies an entry.
 */
using Gurux.DLMS;
using Gurux.DLMS.Objects;

using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Models.SpodesObjects
{
    /// <summary>
    /// The class is static, so touching any member runs every initializer below it; reading one
    /// entry builds all of them. If the SPODESObjects constructor or any member read throws, the
    /// runtime raises a TypeInitializationException and the class stays unusable for the rest of
    /// the process.
    /// </summary>
    public static class Objects
    {
        /// <summary>
        /// Static field initializers run from top to bottom, so this declaration must stay above
        /// every entry. If it were moved below them, the entries would read SObjects while it is
        /// still null, and type initialization would fail with a NullReferenceException. Each entry
        /// keeps whatever its SObjects member gave at that moment.
        /// </summary>
        private static SPODESObjects SObjects = new SPODESObjects();
        #region Базовые объекты
        /// <summary>
        /// On a COSEM Clock, attribute 2 is the date-time. ClockTime, ClockTimeZone and
        /// GprsSetupApn all carry id 0, so id alone cannot tell these three apart.
        /// </summary>
        public static SpodesObject ClockTime = new SpodesObject
        {
            id = 0,
            obj = SObjects.Clock,
            attribute = 2
        };
        /// <summary>
        /// On a COSEM Clock, attribute 3 is the time zone, the deviation of local time in minutes.
        /// A read therefore gives a count of minutes, not hours.
        /// </summary>
        public static SpodesObject ClockTimeZone = new SpodesObject
        {
            id = 0,
            obj = SObjects.Clock,
            attribute = 3
        };
        /// <summary>
        /// On a COSEM GPRS modem setup, attribute 2 is the access point name, an octet string.
        /// </summary>
        public static SpodesObject GprsSetupApn = new SpodesObject
        {
            id = 0,
            obj = SObjects.GprsSetup,
            attribute = 2
        };


        /// <summary>
        /// The auto connect entries take ids 1 to 4 in declaration order, while their attributes
        /// run 2, 3, 4 and 6. Attribute 5, the calling window, comes later as
        /// AutoConnectCallingWindow with id 11. In COSEM auto connect terms, attribute 2 is the
        /// mode and attribute 3 is the number of repetitions.
        /// </summary>
        public static SpodesObject AutoConnectMode = new SpodesObject
        {
            id = 1,
            obj = SObjects.AutoConnect,
            attribute = 2,
        };

        public static SpodesObject AutoConnectRetryCount = new SpodesObject
        {
            id = 2,
            obj = SObjects.AutoConnect,
            attribute = 3
        };

        /// <summary>
        /// Attribute 4 is the delay between repetitions, in seconds. With 3 repetitions and a delay
        /// of 60, a failed connection is retried up to three more times, one minute apart.
        /// </summary>
        public static SpodesObject AutoConnectDelayRetry = new SpodesObject
        {
            id = 3,
            obj = SObjects.AutoConnect,
            attribute = 4
        };

        /// <summary>
        /// Attribute 6 is the destination list, an array of octet strings.
        /// </summary>
        public static SpodesObject AutoConnectDestination = new SpodesObject
        {
            id = 4,
            obj = SObjects.AutoConnect,
            attribute = 6
        };

        /// <summary>
        /// The GSM user, password, ICCID and signal quality each live in a separate object, and
        /// each is read through attribute 2, the value attribute of a COSEM Data or Register
        /// object. Their ids run from 5 to 8.
        /// </summary>
        public static SpodesObject DataUserGsm = new SpodesObject
        {
            id = 5,
            obj = SObjects.GsmUser,
            attribute = 2
        };

        public static SpodesObject DataPasswordGsm = new SpodesObject
        {
            id = 6,
            obj = SObjects.GsmPassword,
            attribute = 2
        };

        public static SpodesObject DataICCID = new SpodesObject
        {
            id = 7,
            obj = SObjects.SimICCID,
            attribute = 2
        };

        public static SpodesObject DataQualitySignalGsm = new SpodesObject
        {
            id = 8,
            obj = SObjects.QualityGSMSignal,
            attribute = 2
        };
        /// <summary>
        /// On a COSEM TCP-UDP setup, attribute 2 is the port, a long-unsigned from 0 to 65535.
        /// </summary>
        public static SpodesObject TcpUdpPort = new SpodesObject
        {
            id = 9,
            obj = SObjects.tcpUdpSetup,
            attribute = 2
        };
        public static SpodesObject DataIpAddressGsm = new SpodesObject
        {
            id = 10,
            obj = SObjects.ip4Setup,
            attribute = 3
        };

        /// <summary>
        /// This entry is declared after the network entries, so its id 11 falls just before the
        /// optical port block instead of next to the other auto connect ids. In COSEM, the calling
        /// window is an array of start and end date-time pairs.
        /// </summary>
        public static SpodesObject AutoConnectCallingWindow = new SpodesObject
        {
            id = 11,
            obj = SObjects.AutoConnect,
            attribute = 5
        };

        /// <summary>
        /// The optical port block maps HdlcSetup1 through ids 12 to 18. On a COSEM IEC HDLC setup,
        /// attribute 2 is the baud rate as an enum: 0 means 300, and each step doubles the rate up
        /// to 9600 at 5. After that come 19200, 38400, 57600, and 115200 at 9.
        /// </summary>
        public static SpodesObject OpticalPortBaudRate = new SpodesObject
        {
            id = 12,
            obj = SObjects.HdlcSetup1,
            attribute = 2
        };

        /// <summary>
        /// Attributes 3 and 4 are the transmit and receive window sizes, each from 1 to 7 frames.
        /// </summary>
        public static SpodesObject OpticalPortWindowSizeTx = new SpodesObject
        {
            id = 13,
            obj = SObjects.HdlcSetup1,
            attribute = 3
        };

        public static SpodesObject OpticalPortWindowSizeRx = new SpodesObject
        {
            id = 14,
            obj = SObjects.HdlcSetup1,
            attribute = 4
        };

        /// <summary>
        /// Attributes 5 and 6 are the largest information field lengths for transmit and receive,
        /// in bytes.
        /// </summary>
        public static SpodesObject OpticalPortMaxLenTx = new SpodesObject
        {
            id = 15,
            obj = SObjects.HdlcSetup1,
            attribute = 5
        };

        public static SpodesObject OpticalPortMaxLenRx = new SpodesObject
        {
            id = 16,
            obj = SObjects.HdlcSetup1,
            attribute = 6
        };

        /// <summary>
        /// Attribute 8 is the inactivity timeout in seconds. Attribute 7, the inter-octet timeout,
        /// has no entry, so the ids stay consecutive while the attribute numbers skip 7.
        /// </summary>
        public static SpodesObject OpticalPortTimeout = new SpodesObject
        {
            id = 17,
            obj = SObjects.HdlcSetup1,
            attribute = 8
        };

        /// <summary>
        /// Attribute 9 is the HDLC device address of this port.
        /// </summary>
        public static SpodesObject OpticalPortDevAddress = new SpodesObject
        {
            id = 18,
            obj = SObjects.HdlcSetup1,
            attribute = 9
        };
        /// <summary>
        /// The serial port block repeats the optical block on HdlcSetup2 with ids 19 to 25, using
        /// the same attributes in the same order. The two blocks match entry by entry, with the id
        /// offset by 7: optical 12 pairs with serial 19, and optical 18 with serial 25.
        /// </summary>
        public static SpodesObject SerialPortBaudRate = new SpodesObject
        {
            id = 19,
            obj = SObjects.HdlcSetup2,
            attribute = 2
        };

        /// <summary>
        /// As on the optical port, attributes 3 to 6 are the window sizes and the largest
        /// information field lengths. Only the obj differs between the paired entries.
        /// </summary>
        public static SpodesObject SerialPortWindowSizeTx = new SpodesObject
        {
            id = 20,
            obj = SObjects.HdlcSetup2,
            attribute = 3
        };

        public static SpodesObject SerialPortWindowSizeRx = new SpodesObject
        {
            id = 21,
            obj = SObjects.HdlcSetup2,
            attribute = 4
        };

        public static SpodesObject SerialPortMaxLenTx = new SpodesObject
        {
            id = 22,
            obj = SObjects.HdlcSetup2,
            attribute = 5
        };

        public static SpodesObject SerialPortMaxLenRx = new SpodesObject
        {
            id = 23,
            obj = SObjects.HdlcSetup2,
            attribute = 6
        };

        public static SpodesObject SerialPortTimeout = new SpodesObject
        {
            id = 24,
            obj = SObjects.HdlcSetup2,
            attribute = 8
        };

        public static SpodesObject SerialPortDevAddress = new SpodesObject
        {
            id = 25,
            obj = SObjects.HdlcSetup2,
            attribute = 9
        };

        /// <summary>
        /// From here on, value and scaler come in pairs on one object. Attribute 2 is the value,
        /// attribute 3 is the scaler and unit, and the real quantity is the value times 10 to the
        /// power of the scaler. For example, a voltage read as 2305 with scaler -1 gives 2305 * 0.1
        /// = 230.5. In this block, each pair takes two consecutive ids, here 26 and 27.
        /// </summary>
        public static SpodesObject Voltage1phase = new SpodesObject
        {
            id = 26,
            obj = SObjects.VoltageSum1,
            attribute = 2
        };
        public static SpodesObject Voltage1phaseScaler = new SpodesObject
        {
            id = 27,
            obj = SObjects.VoltageSum1,
            attribute = 3
        };
        /// <summary>
        /// The current pair uses the same layout on CurrentSum1: a raw 5012 with scaler -3 gives
        /// 5.012.
        /// </summary>
        public static SpodesObject Current1phase = new SpodesObject
        {
            id = 28,
            obj = SObjects.CurrentSum1,
            attribute = 2
        };
        public static SpodesObject Current1phaseScaler = new SpodesObject
        {
            id = 29,
            obj = SObjects.CurrentSum1,
            attribute = 3
        };
        /// <summary>
        /// The neutral current has its own object, CurrentN1, with the same two-attribute layout
        /// and ids 30 and 31.
        /// </summary>
        public static SpodesObject CurrentNeutral = new SpodesObject
        {
            id = 30,
            obj = SObjects.CurrentN1,
            attribute = 2
        };
        public static SpodesObject CurrentNeutralScaler = new SpodesObject
        {
            id = 31,
            obj = SObjects.CurrentN1,
            attribute = 3
        };
        /// <summary>
        /// For the active power pair, a raw 1150 with scaler 0 stays 1150, because 10 to the power
        /// 0 is 1.
        /// </summary>
        public static SpodesObject ActivePower1phase = new SpodesObject
        {
            id = 32,
            obj = SObjects.ActivePowerSum1,
            attribute = 2
        };
        public static SpodesObject ActivePower1phaseScaler = new SpodesObject
        {
            id = 33,
            obj = SObjects.ActivePowerSum1,
            attribute = 3
        };

        /// <summary>
        /// Scaling only multiplies by a power of ten, so a negative raw reactive power keeps its
        /// sign: -450 with scaler -1 gives -45.0.
        /// </summary>
        public static SpodesObject ReactivePower1phase = new SpodesObject
        {
            id = 34,
            obj = SObjects.ReactivePowerSum1,
            attribute = 2
        };
        public static SpodesObject ReactivePower1phaseScaler = new SpodesObject
        {
            id = 35,
            obj = SObjects.ReactivePowerSum1,
            attribute = 3
        };

        public static SpodesObject ApparentPower1phase = new SpodesObject
        {
            id = 36,
            obj = SObjects.ApparentPowerSum1,
            attribute = 2
        };
        public static SpodesObject ApparentPower1phaseScaler = new SpodesObject
        {
            id = 37,
            obj = SObjects.ApparentPowerSum1,
            attribute = 3
        };
        /// <summary>
        /// TotalPowerFactor and TotalPowerFactorScaler further down also read
        /// PowerFactorActiveSum1, under id 355, so the same object and attributes can be reached
        /// through two names. A raw 985 with scaler -3 gives 0.985.
        /// </summary>
        public static SpodesObject PowerFactor1phase = new SpodesObject
        {
            id = 38,
            obj = SObjects.PowerFactorActiveSum1,
            attribute = 2
        };
        public static SpodesObject PowerFactor1phaseScaler = new SpodesObject
        {
            id = 39,
            obj = SObjects.PowerFactorActiveSum1,
            attribute = 3
        };
        /// <summary>
        /// A frequency read as 5002 with scaler -2 gives 50.02.
        /// </summary>
        public static SpodesObject Frequency1phase = new SpodesObject
        {
            id = 40,
            obj = SObjects.Frequency1,
            attribute = 2
        };
        public static SpodesObject Frequency1phaseScaler = new SpodesObject
        {
            id = 41,
            obj = SObjects.Frequency1,
            attribute = 3
        };
        /// <summary>
        /// residualCurrentA and ressidualCurrentPrecent are separate SObjects members, and each
        /// gets its own value and scaler pair with consecutive ids.
        /// </summary>
        public static SpodesObject DifferentialCurrent1phase = new SpodesObject
        {
            id = 42,
            obj = SObjects.residualCurrentA,
            attribute = 2
        };
        public static SpodesObject DifferentialCurrent1phaseScaler = new SpodesObject
        {
            id = 43,
            obj = SObjects.residualCurrentA,
            attribute = 3
        };

        public static SpodesObject UnbalanceCurrents1phase = new SpodesObject
        {
            id = 44,
            obj = SObjects.ressidualCurrentPrecent,
            attribute = 2
        };
        public static SpodesObject UnbalanceCurrents1phaseScaler = new SpodesObject
        {
            id = 45,
            obj = SObjects.ressidualCurrentPrecent,
            attribute = 3
        };
        /// <summary>
        /// TotalReactivePowerFactor and its scaler also read cfReactPower, under id 355.
        /// ReactivePowerJournal_CefReactPower reads a different member, cefReactPower.
        /// </summary>
        public static SpodesObject TangentLoad1phase = new SpodesObject
        {
            id = 46,
            obj = SObjects.cfReactPower,
            attribute = 2
        };
        public static SpodesObject TangentLoad1phaseScaler = new SpodesObject
        {
            id = 47,
            obj = SObjects.cfReactPower,
            attribute = 3
        };
        /// <summary>
        /// These three entries read one disconnect control object. In COSEM terms, attribute 2 is
        /// the output state, a boolean. Attribute 3 is the control state: 0 is disconnected, 1 is
        /// connected, and 2 is ready for reconnection.
        /// </summary>
        public static SpodesObject RelayOutputState = new SpodesObject
        {
            id = 48,
            obj = SObjects.disconnectControl,
            attribute = 2
        };
        public static SpodesObject RelayControlState = new SpodesObject
        {
            id = 49,
            obj = SObjects.disconnectControl,
            attribute = 3
        };
        /// <summary>
        /// The control mode is a COSEM enum from 0 to 6 that sets which triggers may switch the
        /// relay. Mode 0 keeps the object in the connected state.
        /// </summary>
        public static SpodesObject RelayControlMode = new SpodesObject
        {
            id = 50,
            obj = SObjects.disconnectControl,
            attribute = 4
        };
        /// <summary>
        /// This entry reads attribute 2 of BlockReleStress. That is a different object from the
        /// disconnect control, even though it shares id 50 with RelayControlMode.
        /// </summary>
        public static SpodesObject ReleBlock = new SpodesObject
        {
            id = 50,
            obj = SObjects.BlockReleStress,
            attribute = 2
        };
        /// <summary>
        /// The two relay method entries reuse the disconnect control object and treat the number as
        /// a method index. In COSEM, method 1 is remote disconnect and method 2 is remote
        /// reconnect. RelayMethodConnect therefore holds the same obj and number as
        /// RelayOutputState. Which one the meter sees depends only on whether the caller invokes or
        /// reads.
        /// </summary>
        public static SpodesObject RelayMethodConnect = new SpodesObject
        {
            id = 51,
            obj = SObjects.disconnectControl,
            attribute = 2
        };
        /// <summary>
        /// Method 1 of the disconnect control. It carries id 52, one above RelayMethodConnect, and
        /// shares its number with no other entry on this object.
        /// </summary>
        public static SpodesObject RelayMethodDisconnect = new SpodesObject
        {
            id = 52,
            obj = SObjects.disconnectControl,
            attribute = 1
        };
        /// <summary>
        /// This entry reads attribute 2 of TerminalCover under id 53. It is the last id of the
        /// relay block before the energy totals start at 59.
        /// </summary>
        public static SpodesObject AlarmFilterObject = new SpodesObject
        {
            id = 53,
            obj = SObjects.TerminalCover,
            attribute = 2
        };
        /// <summary>
        /// The energy totals and tariff registers follow. Here the value and scaler share one id
        /// per object, instead of taking consecutive ids as in the block above. The import sum and
        /// tariffs T1 to T4 take ids 59 to 63. For example, a raw 123456 with scaler 1 gives
        /// 1234560.
        /// </summary>
        public static SpodesObject ActiveEnergyImportSum = new SpodesObject
        {
            id = 59,
            obj = SObjects.ActiveEnegryImportSum,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyImportSumScaler = new SpodesObject
        {
            id = 59,
            obj = SObjects.ActiveEnegryImportSum,
            attribute = 3
        };
        /// <summary>
        /// Each tariff value has its own scaler entry. Scale each one before comparing a tariff
        /// with the sum, because the two scalers are read separately and need not be equal.
        /// </summary>
        public static SpodesObject ActiveEnergyImportT1 = new SpodesObject
        {
            id = 60,
            obj = SObjects.ActiveEnergyImportT1,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyImportT1Scaler = new SpodesObject
        {
            id = 60,
            obj = SObjects.ActiveEnergyImportT1,
            attribute = 3
        };
        public static SpodesObject ActiveEnergyImportT2 = new SpodesObject
        {
            id = 61,
            obj = SObjects.ActiveEnergyImportT2,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyImportT2Scaler = new SpodesObject
        {
            id = 61,
            obj = SObjects.ActiveEnergyImportT2,
            attribute = 3
        };  
        public static SpodesObject ActiveEnergyImportT3 = new SpodesObject
        {
            id = 62,
            obj = SObjects.ActiveEnergyImportT3,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyImportT3Scaler = new SpodesObject
        {
            id = 62,
            obj = SObjects.ActiveEnergyImportT3,
            attribute = 3
        };     
        public static SpodesObject ActiveEnergyImportT4 = new SpodesObject
        {
            id = 63,
            obj = SObjects.ActiveEnergyImportT4,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyImportT4Scaler = new SpodesObject
        {
            id = 63,
            obj = SObjects.ActiveEnergyImportT4,
            attribute = 3
        };
        /// <summary>
        /// The export sum and tariffs T1 to T4 take ids 64 to 68, with the same pairing of value
        /// and scaler under one id.
        /// </summary>
        public static SpodesObject ActiveEnergyExportSum = new SpodesObject
        {
            id = 64,
            obj = SObjects.ActiveEnegryExportSum,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyExportSumScaler = new SpodesObject
        {
            id = 64,
            obj = SObjects.ActiveEnegryExportSum,
            attribute = 3
        };
        public static SpodesObject ActiveEnergyExportT1 = new SpodesObject
        {
            id = 65,
            obj = SObjects.ActiveEnergyExportT1,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyExportT1Scaler = new SpodesObject
        {
            id = 65,
            obj = SObjects.ActiveEnergyExportT1,
            attribute = 3
        };  
        public static SpodesObject ActiveEnergyExportT2 = new SpodesObject
        {
            id = 66,
            obj = SObjects.ActiveEnergyExportT2,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyExportT2Scaler = new SpodesObject
        {
            id = 66,
            obj = SObjects.ActiveEnergyExportT2,
            attribute = 3
        };
        public static SpodesObject ActiveEnergyExportT3 = new SpodesObject
        {
            id = 67,
            obj = SObjects.ActiveEnergyExportT3,
            attribute = 2
        };  
        public static SpodesObject ActiveEnergyExportT3Scaler = new SpodesObject
        {
            id = 67,
            obj = SObjects.ActiveEnergyExportT3,
            attribute = 3
        };
        public static SpodesObject ActiveEnergyExportT4 = new SpodesObject
        {
            id = 68,
            obj = SObjects.ActiveEnergyExportT4,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyExportT4Scaler = new SpodesObject
        {
            id = 68,
            obj = SObjects.ActiveEnergyExportT4,
            attribute = 3
        };
        /// <summary>
        /// The reactive import sum and tariffs take ids 74 to 78, with each value and scaler
        /// sharing one id.
        /// </summary>
        public static SpodesObject ReactiveEnergyImportSum = new SpodesObject
        {
            id = 74,
            obj = SObjects.ReactiveEnegryImportSum,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyImportSumScaler = new SpodesObject
        {
            id = 74,
            obj = SObjects.ReactiveEnegryImportSum,
            attribute = 3
        };
        public static SpodesObject ReactiveEnergyImportT1 = new SpodesObject
        {
            id = 75,
            obj = SObjects.ReactiveEnergyImportT1,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyImportT1Scaler = new SpodesObject
        {
            id = 75,
            obj = SObjects.ReactiveEnergyImportT1,
            attribute = 3
        };
        public static SpodesObject ReactiveEnergyImportT2 = new SpodesObject
        {
            id = 76,
            obj = SObjects.ReactiveEnergyImportT2,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyImportT2Scaler = new SpodesObject
        {
            id = 76,
            obj = SObjects.ReactiveEnergyImportT2,
            attribute = 3
        };  
        public static SpodesObject ReactiveEnergyImportT3 = new SpodesObject
        {
            id = 77,
            obj = SObjects.ReactiveEnergyImportT3,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyImportT3Scaler = new SpodesObject
        {
            id = 77,
            obj = SObjects.ReactiveEnergyImportT3,
            attribute = 3
        };     
        public static SpodesObject ReactiveEnergyImportT4 = new SpodesObject
        {
            id = 78,
            obj = SObjects.ReactiveEnergyImportT4,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyImportT4Scaler = new SpodesObject
        {
            id = 78,
            obj = SObjects.ReactiveEnergyImportT4,
            attribute = 3
        };
        /// <summary>
        /// The reactive export block takes ids 79 to 83 and has the same layout as the reactive
        /// import block above.
        /// </summary>
        public static SpodesObject ReactiveEnergyExportSum = new SpodesObject
        {
            id = 79,
            obj = SObjects.ReactiveEnegryExportSum,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyExportSumScaler = new SpodesObject
        {
            id = 79,
            obj = SObjects.ReactiveEnegryExportSum,
            attribute = 3
        };
        public static SpodesObject ReactiveEnergyExportT1 = new SpodesObject
        {
            id = 80,
            obj = SObjects.ReactiveEnergyExportT1,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyExportT1Scaler = new SpodesObject
        {
            id = 80,
            obj = SObjects.ReactiveEnergyExportT1,
            attribute = 3
        };  
        public static SpodesObject ReactiveEnergyExportT2 = new SpodesObject
        {
            id = 81,
            obj = SObjects.ReactiveEnergyExportT2,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyExportT2Scaler = new SpodesObject
        {
            id = 81,
            obj = SObjects.ReactiveEnergyExportT2,
            attribute = 3
        };
        public static SpodesObject ReactiveEnergyExportT3 = new SpodesObject
        {
            id = 82,
            obj = SObjects.ReactiveEnergyExportT3,
            attribute = 2
        };  
        public static SpodesObject ReactiveEnergyExportT3Scaler = new SpodesObject
        {
            id = 82,
            obj = SObjects.ReactiveEnergyExportT3,
            attribute = 3
        };
        public static SpodesObject ReactiveEnergyExportT4 = new SpodesObject
        {
            id = 83,
            obj = SObjects.ReactiveEnergyExportT4,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyExportT4Scaler = new SpodesObject
        {
            id = 83,
            obj = SObjects.ReactiveEnergyExportT4,
            attribute = 3
        };
        /// <summary>
        /// Load profile 1 maps a COSEM profile generic. Attribute 2 is the buffer of captured rows,
        /// 4 is the capture period in seconds, 7 is the number of rows in use, and 8 is the
        /// capacity in rows. With a period of 1800 and a capacity of 4320, a row arrives every 30
        /// minutes, and the buffer holds 4320 * 30 minutes = 90 days of rows.
        /// </summary>
        public static SpodesObject LoadProfile1_Interval = new SpodesObject
        {
            id = 19,
            obj = SObjects.UserProfile,
            attribute = 4
        };
        /// <summary>
        /// Reading attribute 2 returns the rows in use, so the result comes back empty while
        /// EntriesInUse is 0. SpodesObject has no field for selective access, so this entry alone
        /// asks for the whole buffer.
        /// </summary>
        public static SpodesObject LoadProfile1_Data = new SpodesObject
        {
            id = 20,
            obj = SObjects.UserProfile,
            attribute = 2
        };
        public static SpodesObject LoadProfile1_Entries = new SpodesObject
        {
            id = 20,
            obj = SObjects.UserProfile,
            attribute = 8
        };
        /// <summary>
        /// EntriesInUse never exceeds Entries, the capacity read through attribute 8 just above.
        /// </summary>
        public static SpodesObject LoadProfile1_EntriesInUse = new SpodesObject
        {
            id = 21,
            obj = SObjects.UserProfile,
            attribute = 7
        };
        /// <summary>
        /// Reset and Capture use the number as a method index. Method 1 clears the buffer and sets
        /// the rows in use to 0. Method 2 appends one row of the current values of the captured
        /// objects. Capture shares the number 2 with LoadProfile1_Data, so the same pair is either
        /// a buffer read or a capture, depending on how it is sent.
        /// </summary>
        public static SpodesObject LoadProfile1_Reset = new SpodesObject
        {
            id = 51,
            obj = SObjects.UserProfile,
            attribute = 1
        };
        public static SpodesObject LoadProfile1_Capture = new SpodesObject
        {
            id = 52,
            obj = SObjects.UserProfile,
            attribute = 2
        };
        /// <summary>
        /// Load profile 2 repeats the layout on OneHourProfile. Here Data, Interval and Entries all
        /// take id 20, whereas load profile 1 gives Interval id 19.
        /// </summary>
        public static SpodesObject LoadProfile2_Data = new SpodesObject
        {
            id = 20,
            obj = SObjects.OneHourProfile,
            attribute = 2
        };
        public static SpodesObject LoadProfile2_Interval = new SpodesObject
        {
            id = 20,
            obj = SObjects.OneHourProfile,
            attribute = 4
        };
        public static SpodesObject LoadProfile2_Entries = new SpodesObject
        {
            id = 20,
            obj = SObjects.OneHourProfile,
            attribute = 8
        };
        public static SpodesObject LoadProfile2_EntriesInUse = new SpodesObject
        {
            id = 21,
            obj = SObjects.OneHourProfile,
            attribute = 7
        };
        public static SpodesObject LoadProfile2_Reset = new SpodesObject
        {
            id = 51,
            obj = SObjects.OneHourProfile,
            attribute = 1
        };
        public static SpodesObject LoadProfile2_Capture = new SpodesObject
        {
            id = 52,
            obj = SObjects.OneHourProfile,
            attribute = 2
        };

        /// <summary>
        /// The day profile has no capture period entry. Otherwise, its Data, Entries, EntriesInUse,
        /// Reset and Capture entries reuse ids 20, 20, 21, 51 and 52, as the load profiles do.
        /// </summary>
        public static SpodesObject DayProfile_Data = new SpodesObject
        {
            id = 20,
            obj = SObjects.DayProfile,
            attribute = 2
        };
        public static SpodesObject DayProfile_Entries = new SpodesObject
        {
            id = 20,
            obj = SObjects.DayProfile,
            attribute = 8
        };
        public static SpodesObject DayProfile_EntriesInUse = new SpodesObject
        {
            id = 21,
            obj = SObjects.DayProfile,
            attribute = 7
        };
        /// <summary>
        /// Reset, method 1, empties the day profile buffer. Capture, method 2, adds one row at
        /// once.
        /// </summary>
        public static SpodesObject DayProfile_Reset = new SpodesObject
        {
            id = 51,
            obj = SObjects.DayProfile,
            attribute = 1
        };
        public static SpodesObject DayProfile_Capture = new SpodesObject
        {
            id = 52,
            obj = SObjects.DayProfile,
            attribute = 2
        };
        /// <summary>
        /// The month profile copies the day profile layout onto MonthProfile, including the absence
        /// of a capture period entry.
        /// </summary>
        public static SpodesObject MounthProfile_Data = new SpodesObject
        {
            id = 20,
            obj = SObjects.MonthProfile,
            attribute = 2
        };
        public static SpodesObject MounthProfile_Entries = new SpodesObject
        {
            id = 20,
            obj = SObjects.MonthProfile,
            attribute = 8
        };
        public static SpodesObject MounthProfile_EntriesInUse = new SpodesObject
        {
            id = 21,
            obj = SObjects.MonthProfile,
            attribute = 7
        };
        public static SpodesObject MounthProfile_Reset = new SpodesObject
        {
            id = 51,
            obj = SObjects.MonthProfile,
            attribute = 1
        };
        public static SpodesObject MounthProfile_Capture = new SpodesObject
        {
            id = 52,
            obj = SObjects.MonthProfile,
            attribute = 2
        };


        #endregion

        #region Задание параметров счетчика 

        /// <summary>
        /// The meter identity and rating entries start here at id 22. The serial port block also
        /// uses ids 19 to 25, so id ranges overlap between the regions.
        /// </summary>
        public static SpodesObject AppMeterVersion = new SpodesObject
        {
            id = 22,
            obj = SObjects.deviceId,
            attribute = 2
        };
        /// <summary>
        /// The identity entries read attribute 2 of separate objects, with ids 23 to 27 in
        /// declaration order.
        /// </summary>
        public static SpodesObject SerialNumber = new SpodesObject
        {
            id = 23,
            obj = SObjects.serialNumberPU,
            attribute = 2
        };
        public static SpodesObject DeviceType = new SpodesObject
        {
            id = 24,
            obj = SObjects.typePU,
            attribute = 2
        };
        public static SpodesObject MetrologySoftwareVersion = new SpodesObject
        {
            id = 25,
            obj = SObjects.metrologySoftwareVersion,
            attribute = 2
        };
        public static SpodesObject DateOfProduction = new SpodesObject
        {
            id = 26,
            obj = SObjects.PUReleaseDate,
            attribute = 2
        };
        public static SpodesObject VersionSPODESSpecification = new SpodesObject
        {
            id = 27,
            obj = SObjects.VersionSPODESSpecification,
            attribute = 2
        };
        /// <summary>
        /// Each rating comes as a value and scaler pair sharing one id: 28 for voltage, 29 for
        /// current, 30 for frequency, 31 for maximum current and 32 for reference voltage. For
        /// example, a nominal voltage of 2300 with scaler -1 reads as 230.0.
        /// </summary>
        public static SpodesObject NominalVoltage = new SpodesObject
        {
            id = 28,
            obj = SObjects.RatedVoltage,
            attribute = 2
        };
        public static SpodesObject NominalVoltageScaler = new SpodesObject
        {
            id = 28,
            obj = SObjects.RatedVoltage,
            attribute = 3
        };
        public static SpodesObject NominalCurrent = new SpodesObject
        {
            id = 29,
            obj = SObjects.RatedCurrent,
            attribute = 2
        };
        public static SpodesObject NominalCurrentScaler = new SpodesObject
        {
            id = 29,
            obj = SObjects.RatedCurrent,
            attribute = 3
        };
        public static SpodesObject NominalFrequency = new SpodesObject
        {
            id = 30,
            obj = SObjects.RatedFrequency,
            attribute = 2
        };
        public static SpodesObject NominalFrequencyScaler = new SpodesObject
        {
            id = 30,
            obj = SObjects.RatedFrequency,
            attribute = 3
        };
        public static SpodesObject MaxCurrent = new SpodesObject
        {
            id = 31,
            obj = SObjects.MaximumCurrent,
            attribute = 2
        };
        public static SpodesObject MaxCurrentScaler = new SpodesObject
        {
            id = 31,
            obj = SObjects.MaximumCurrent,
            attribute = 3
        };

        public static SpodesObject ReferenceVoltage = new SpodesObject
        {
            id = 32,
            obj = SObjects.MatchedPowerSupplyVoltage,
            attribute = 2
        };
        public static SpodesObject ReferenceVoltageScaler = new SpodesObject
        {
            id = 32,
            obj = SObjects.MatchedPowerSupplyVoltage,
            attribute = 3
        };
        /// <summary>
        /// The pulse constants for active and reactive energy are read through attribute 2 only,
        /// and no scaler entries are declared for them.
        /// </summary>
        public static SpodesObject PulseConstantA = new SpodesObject
        {
            id = 33,
            obj = SObjects.MeterConstantActiveEnergy,
            attribute = 2
        };
        public static SpodesObject PulseConstantR = new SpodesObject
        {
            id = 34,
            obj = SObjects.MeterConstantReactiveEnergy,
            attribute = 2
        };
        /// <summary>
        /// The current and voltage transformation ratios are read through attribute 2 only, with
        /// ids 35 and 36 and no scaler entries.
        /// </summary>
        public static SpodesObject CurrentCoefficient = new SpodesObject
        {
            id = 35,
            obj = SObjects.CurrentTransformationRatio,
            attribute = 2
        };
        public static SpodesObject VoltageCoefficient = new SpodesObject
        {
            id = 36,
            obj = SObjects.VoltageTransformationRatio,
            attribute = 2
        };
        public static SpodesObject ManufacturerName = new SpodesObject
        {
            id = 37,
            obj = SObjects.manufacturerName,
            attribute = 2
        };
        /// <summary>
        /// The limiter entries use COSEM limiter numbering. Attribute 3 is the active threshold,
        /// compared against the monitored value. Each of the six limiters has a threshold entry,
        /// with ids 38 to 43 in the order power, amperage, voltage, magnetic, temperature and
        /// imbalance.
        /// </summary>
        public static SpodesObject PowerLimiter = new SpodesObject
        {
            id = 38,
            obj = SObjects.PowerLimiter,
            attribute = 3
        };
        public static SpodesObject AmperageLimiter = new SpodesObject
        {
            id = 39,
            obj = SObjects.AmperageLimiter,
            attribute = 3
        };
        public static SpodesObject VoltageLimiter = new SpodesObject
        {
            id = 40,
            obj = SObjects.VoltageLimiter,
            attribute = 3
        };
        public static SpodesObject MagneticLimiter = new SpodesObject
        {
            id = 41,
            obj = SObjects.MagneticLimiter,
            attribute = 3
        };
        public static SpodesObject TemperatureLimiter = new SpodesObject
        {
            id = 42,
            obj = SObjects.TemperatureLimiter,
            attribute = 3
        };
        public static SpodesObject ImbalanceLimiter = new SpodesObject
        {
            id = 43,
            obj = SObjects.ImbalanceLimiter,
            attribute = 3
        };
        /// <summary>
        /// Attribute 6 is the minimum time over the threshold, in seconds, before the limiter acts.
        /// These durations take ids 44 to 49 in the same order as the thresholds. For example, with
        /// a threshold of 6000 and a duration of 10, the monitored value must stay above 6000 for
        /// 10 seconds.
        /// </summary>
        public static SpodesObject PowerLimiterDuration = new SpodesObject
        {
            id = 44,
            obj = SObjects.PowerLimiter,
            attribute = 6
        };
        public static SpodesObject AmperageLimiterDuration = new SpodesObject
        {
            id = 45,
            obj = SObjects.AmperageLimiter,
            attribute = 6
        };
        public static SpodesObject VoltageLimiterDuration = new SpodesObject
        {
            id = 46,
            obj = SObjects.VoltageLimiter,
            attribute = 6
        };
        /// <summary>
        /// Attribute 7 is the minimum time under the threshold, in seconds, before the limiter
        /// returns to normal. Only the voltage, magnetic and temperature limiters have this entry,
        /// and each shares the id of its duration entry.
        /// </summary>
        public static SpodesObject VoltageLimiterTimer = new SpodesObject
        {
            id = 46,
            obj = SObjects.VoltageLimiter,
            attribute = 7
        };
        public static SpodesObject MagneticLimiterDuration = new SpodesObject
        {
            id = 47,
            obj = SObjects.MagneticLimiter,
            attribute = 6
        };
        public static SpodesObject MagneticLimiterTimer = new SpodesObject
        {
            id = 47,
            obj = SObjects.MagneticLimiter,
            attribute = 7
        };
        public static SpodesObject TemperatureLimiterDuration = new SpodesObject
        {
            id = 48,
            obj = SObjects.TemperatureLimiter,
            attribute = 6
        };
        public static SpodesObject TemperatureLimiterTimer = new SpodesObject
        {
            id = 48,
            obj = SObjects.TemperatureLimiter,
            attribute = 7
        };
        public static SpodesObject ImbalanceLimiterDuration = new SpodesObject
        {
            id = 49,
            obj = SObjects.ImbalanceLimiter,
            attribute = 6
        };
        /// <summary>
        /// These are the voltage quality thresholds. The value entries take ids 50 to 56 here, and
        /// their scaler twins, declared further down, reuse the same ids. For example, a threshold
        /// of 2530 with scaler -1 reads as 253.0.
        /// </summary>
        public static SpodesObject MatchedVoltage = new SpodesObject
        {
            id = 50,
            obj = SObjects.matchedVoltage,
            attribute = 2
        };
        public static SpodesObject VoltageSurgePrecent = new SpodesObject
        {
            id = 51,
            obj = SObjects.voltageSurgePrecent,
            attribute = 2
        };
        public static SpodesObject VoltageSurgeVolt = new SpodesObject
        {
            id = 52,
            obj = SObjects.voltageSurgeVolt, 
            attribute = 2
        };
        public static SpodesObject VoltageDipPrecent = new SpodesObject
        {
            id = 53,
            obj = SObjects.voltageDipPrecent,
            attribute = 2
        };
        public static SpodesObject VoltageDipVolt = new SpodesObject
        {
            id = 54,
            obj = SObjects.voltageDipVolt,
            attribute = 2
        };
        public static SpodesObject PowerFailurePrecent = new SpodesObject
        {
            id = 55,
            obj = SObjects.powerFailurePrecent,
            attribute = 2
        };
        public static SpodesObject PowerFailureVolt = new SpodesObject
        {
            id = 56,
            obj = SObjects.powerFailureVolt,
            attribute = 2
        };
        /// <summary>
        /// These are the scaler twins of the seven threshold values above, one per object, each
        /// with the id of its value entry.
        /// </summary>
        public static SpodesObject MatchedVoltageScaler = new SpodesObject
        {
            id = 50,
            obj = SObjects.matchedVoltage,
            attribute = 3
        };
        public static SpodesObject VoltageSurgePrecentScaler = new SpodesObject
        {
            id = 51,
            obj = SObjects.voltageSurgePrecent,
            attribute = 3
        };
        public static SpodesObject VoltageSurgeVoltScaler = new SpodesObject
        {
            id = 52,
            obj = SObjects.voltageSurgeVolt,
            attribute = 3
        };
        public static SpodesObject VoltageDipPrecentScaler = new SpodesObject
        {
            id = 53,
            obj = SObjects.voltageDipPrecent,
            attribute = 3
        };
        public static SpodesObject VoltageDipVoltScaler = new SpodesObject
        {
            id = 54,
            obj = SObjects.voltageDipVolt,
            attribute = 3
        };
        public static SpodesObject PowerFailurePrecentScaler = new SpodesObject
        {
            id = 55,
            obj = SObjects.powerFailurePrecent,
            attribute = 3
        };
        public static SpodesObject PowerFailureVoltScaler = new SpodesObject
        {
            id = 56,
            obj = SObjects.powerFailureVolt,
            attribute = 3
        };
        /// <summary>
        /// MagneticField reads attribute 2 of magneticField under id 50. MatchedVoltage and its
        /// scaler use the same id.
        /// </summary>
        public static SpodesObject MagneticField = new SpodesObject
        {
            id = 50,
            obj = SObjects.magneticField,
            attribute = 2
        };
        /// <summary>
        /// porog and porogTime are read through attribute 2 only, with ids 61 and 62 and no scaler
        /// entries.
        /// </summary>
        public static SpodesObject UnbalanceControlPorog = new SpodesObject
        {
            id = 61,
            obj = SObjects.porog,
            attribute = 2
        };
        public static SpodesObject UnbalanceControlPorogTime = new SpodesObject
        {
            id = 62,
            obj = SObjects.porogTime,
            attribute = 2
        };

        /// <summary>
        /// powerControlObj and powerControlHours each have a value entry here and a scaler entry on
        /// attribute 3 a few fields below.
        /// </summary>
        public static SpodesObject PowerControlObj = new SpodesObject
        {
            id = 63,
            obj = SObjects.powerControlObj,
            attribute = 2
        };
        public static SpodesObject PowerControlHours = new SpodesObject
        {
            id = 64,
            obj = SObjects.powerControlHours,
            attribute = 2
        };
        public static SpodesObject OneHour = new SpodesObject
        {
            id = 65,
            obj = SObjects.oneHour,
            attribute = 2
        };
        public static SpodesObject TwoHour = new SpodesObject
        {
            id = 66,
            obj = SObjects.twoHour,
            attribute = 2
        };

        /// <summary>
        /// The scaler twins of PowerControlObj and PowerControlHours read attribute 3 of the same
        /// two objects.
        /// </summary>
        public static SpodesObject PowerControlObjScaler = new SpodesObject
        {
            id = 64,
            obj = SObjects.powerControlObj,
            attribute = 3
        };
        public static SpodesObject PowerControlHoursScaler = new SpodesObject
        {
            id = 65,
            obj = SObjects.powerControlHours,
            attribute = 3
        };

        /// <summary>
        /// PorogTang pairs its value and scaler on porogTang, both under id 65. TimePorogTang1 then
        /// reads a separate object, controlTgTime.
        /// </summary>
        public static SpodesObject PorogTang = new SpodesObject
        {
            id = 65,
            obj = SObjects.porogTang,
            attribute = 2
        };
        public static SpodesObject PorogTangScaler = new SpodesObject
        {
            id = 65,
            obj = SObjects.porogTang,
            attribute = 3
        };
        public static SpodesObject TimePorogTang1 = new SpodesObject
        {
            id = 66,
            obj = SObjects.controlTgTime,
            attribute = 2
        };

        /// <summary>
        /// The first integration interval reads recordingInterval, and the second reads
        /// recordingIntervalTwo. Both use attribute 2 and id 65.
        /// </summary>
        public static SpodesObject IntegrationIntervalsControl_FirstInterval = new SpodesObject
        {
            id = 65,
            obj = SObjects.recordingInterval,
            attribute = 2
        };
        public static SpodesObject IntegrationIntervalsControl_SecondInterval = new SpodesObject
        {
            id = 65,
            obj = SObjects.recordingIntervalTwo,
            attribute = 2
        };

        public static SpodesObject EmergencyTariffNumber= new SpodesObject
        {
            id = 67,
            obj = SObjects.emergencyTariffNumber,
            attribute = 2
        };
        /// <summary>
        /// If schedule is a COSEM single action schedule, attribute 4 is its execution time list:
        /// an array of time and date pairs at which the linked script runs.
        /// </summary>
        public static SpodesObject ActionSchedule = new SpodesObject
        {
            id = 68,
            obj = SObjects.schedule,
            attribute = 4
        };


        /// <summary>
        /// Both access entries read attribute 7, on two separate objects: readerAccess and
        /// configAccess. On a COSEM Association LN, attribute 7 is the secret used for low level
        /// security.
        /// </summary>
        public static SpodesObject AccessSetingsReader = new SpodesObject
        {
            id = 69,
            obj = SObjects.readerAccess,
            attribute = 7
        };
        public static SpodesObject AccessSetingsConfig = new SpodesObject
        {
            id = 70,
            obj = SObjects.configAccess,
            attribute = 7
        };

        /// <summary>
        /// This entry carries configAccess with number 2. On a COSEM Association LN, method 2 is
        /// change HLS secret, while attribute 2 is the object list, so its meaning depends on
        /// whether the caller invokes or reads.
        /// </summary>
        public static SpodesObject AccessSetingsConfigChangePasswordMethod = new SpodesObject
        {
            id = 71,
            obj = SObjects.configAccess,
            attribute = 2
        };


        #region Настройка каналов передачи TCP/IP, UDP/IP, GPRS

        /// <summary>
        /// All the push setup entries carry id 7. They are declared from attribute 7 down through
        /// 6, 5, 4 and 3, ending with 2 for ObjectList. In COSEM push setup terms, attribute 7 is
        /// the repetition delay between retries.
        /// </summary>
        public static SpodesObject RepetitionDelay = new SpodesObject
        {
            id = 7,
            obj = SObjects.PushSetup,
            attribute = 7
        };
        /// <summary>
        /// Attribute 6 is the number of retries after a failed push. With 3, a push is tried up to
        /// four times in all.
        /// </summary>
        public static SpodesObject NumberOfRetries = new SpodesObject
        {
            id = 7,
            obj = SObjects.PushSetup,
            attribute = 6
        };
        /// <summary>
        /// Attribute 5 is the randomisation start interval in seconds. With 60, each push waits a
        /// random time of 0 to 60 seconds before it starts, which spreads out meters that trigger
        /// at the same moment.
        /// </summary>
        public static SpodesObject RandomisationStartInterval = new SpodesObject
        {
            id = 7,
            obj = SObjects.PushSetup,
            attribute = 5
        };
        /// <summary>
        /// Attribute 4 is the communication window, an array of start and end date-time pairs. An
        /// empty array puts no time limit on pushes.
        /// </summary>
        public static SpodesObject CommunicationWindow = new SpodesObject
        {
            id = 7,
            obj = SObjects.PushSetup,
            attribute = 4
        };
        /// <summary>
        /// Attribute 3 holds the transport service, the destination address and the message type as
        /// one structure.
        /// </summary>
        public static SpodesObject SendDestinationAndMethod = new SpodesObject
        {
            id = 7,
            obj = SObjects.PushSetup,
            attribute = 3
        };


        /// <summary>
        /// Attribute 2 is the push object list. Each element names a class id, logical name,
        /// attribute index and data index, and the values are sent in list order.
        /// </summary>
        public static SpodesObject ObjectList = new SpodesObject
        {
            id = 7,
            obj = SObjects.PushSetup,
            attribute = 2
        };
        #endregion

        /// <summary>
        /// PushFilter, PushStatus and PushReset are separate objects, each read through attribute
        /// 2, with ids 99 to 101.
        /// </summary>
        public static SpodesObject PushFilter = new SpodesObject
        {
            id = 99,
            obj = SObjects.PushFilter,
            attribute = 2
        };
        public static SpodesObject PushStatus = new SpodesObject
        {
            id = 100,
            obj = SObjects.PushStatus,
            attribute = 2
        };
        public static SpodesObject PushReset = new SpodesObject
        {
            id = 101,
            obj = SObjects.PushReset,
            attribute = 2
        };

        /// <summary>
        /// The monthly quality counters take ids 111 and 112. Their profile uses id 113 for its
        /// buffer, the same number as NetworkQualityLog_Data and every calendar entry. The
        /// profile's other entries reuse the ids 20, 21, 51 and 52 that the other profiles use.
        /// </summary>
        public static SpodesObject MonthlyPowerQualityMagazine_CountOverEnergy = new SpodesObject
        {
            id = 111,
            obj = SObjects.countOverEnergy,
            attribute = 2
        };
        public static SpodesObject MonthlyPowerQualityMagazine_SumTimeEnergy = new SpodesObject
        {
            id = 112,
            obj = SObjects.sumTimeEnergy,
            attribute = 2
        };
        public static SpodesObject MonthlyPowerQualityMagazine_Profile = new SpodesObject
        {
            id = 113,
            obj = SObjects.NetworkQualityThBillingPeriod,
            attribute = 2
        };
        public static SpodesObject MonthlyPowerQualityMagazine_Entries = new SpodesObject
        {
            id = 20,
            obj = SObjects.NetworkQualityThBillingPeriod,
            attribute = 8
        };
        public static SpodesObject MonthlyPowerQualityMagazine_EntriesInUse = new SpodesObject
        {
            id = 21,
            obj = SObjects.NetworkQualityThBillingPeriod,
            attribute = 7
        };
        public static SpodesObject MonthlyPowerQualityMagazine_Reset = new SpodesObject
        {
            id = 51,
            obj = SObjects.NetworkQualityThBillingPeriod,
            attribute = 1
        };
        /// <summary>
        /// This capture entry is method 2 of the same profile, NetworkQualityThBillingPeriod; the
        /// network-quality log has its own NetworkQualityLog_Capture.
        /// </summary>
        public static SpodesObject MonthlyPowerQualityMagazine_Capture = new SpodesObject
        {
            id = 52,
            obj = SObjects.NetworkQualityThBillingPeriod,
            attribute = 2
        };


        /// <summary>
        /// The network quality log follows the profile layout on QualityLog. It has a Capture
        /// entry, which none of the event journals below has.
        /// </summary>
        public static SpodesObject NetworkQualityLog_Data = new SpodesObject
        {
            id = 113,
            obj = SObjects.QualityLog,
            attribute = 2
        };
        public static SpodesObject NetworkQualityLog_Entries = new SpodesObject
        {
            id = 20,
            obj = SObjects.QualityLog,
            attribute = 8
        };
        public static SpodesObject NetworkQualityLog_EntriesInUse = new SpodesObject
        {
            id = 21,
            obj = SObjects.QualityLog,
            attribute = 7
        };
        public static SpodesObject NetworkQualityLog_Reset = new SpodesObject
        {
            id = 51,
            obj = SObjects.QualityLog,
            attribute = 1
        };
        public static SpodesObject NetworkQualityLog_Capture = new SpodesObject
        {
            id = 52,
            obj = SObjects.QualityLog,
            attribute = 2
        };

        /// <summary>
        /// From here through the exit tangent journal, the event journals share one set of ids: 532
        /// for the buffer, 533 for the capacity, 534 for rows in use and 535 for reset, whatever
        /// the object. Only the obj field tells the journals apart.
        /// </summary>
        public static SpodesObject VoltageJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventVoltageProfile,
            attribute = 2
        };
        public static SpodesObject VoltageJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventVoltageProfile,
            attribute = 8
        };
        public static SpodesObject VoltageJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventVoltageProfile,
            attribute = 7
        };
        public static SpodesObject VoltageJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventVoltageProfile,
            attribute = 1
        };

        /// <summary>
        /// The current journal uses the same four entries on EventCurrentProfile. Its reset, method
        /// 1, empties only that profile's buffer.
        /// </summary>
        public static SpodesObject AmperageJourna_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventCurrentProfile,
            attribute = 2
        };
        public static SpodesObject AmperageJourna_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventCurrentProfile,
            attribute = 8
        };
        public static SpodesObject AmperageJourna_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventCurrentProfile,
            attribute = 7
        };
        public static SpodesObject AmperageJourna_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventCurrentProfile,
            attribute = 1
        };

        /// <summary>
        /// For the power on and off journal, EntriesInUse rises by one per recorded event until it
        /// reaches the capacity in Entries.
        /// </summary>
        public static SpodesObject TurnOnOffJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventTurnOnOffProfile,
            attribute = 2
        };
        public static SpodesObject TurnOnOffJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventTurnOnOffProfile,
            attribute = 8
        };
        public static SpodesObject TurnOnOffJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventTurnOnOffProfile,
            attribute = 7
        };
        public static SpodesObject TurnOnOffJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventTurnOnOffProfile,
            attribute = 1
        };

        /// <summary>
        /// The programming journal follows the same four-entry layout on EventProgramingProfile, so
        /// its entries differ from the other journals' only in obj.
        /// </summary>
        public static SpodesObject ProgrammingJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventProgramingProfile,
            attribute = 2
        };
        public static SpodesObject ProgrammingJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventProgramingProfile,
            attribute = 8
        };
        public static SpodesObject ProgrammingJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventProgramingProfile,
            attribute = 7
        };
        public static SpodesObject ProgrammingJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventProgramingProfile,
            attribute = 1
        };

        /// <summary>
        /// The communication journal's reset clears only EventCommunicationProfile; the other
        /// journals keep their rows.
        /// </summary>
        public static SpodesObject CommunicationActionsJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventCommunicationProfile,
            attribute = 2
        };
        public static SpodesObject CommunicationActionsJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventCommunicationProfile,
            attribute = 8
        };
        public static SpodesObject CommunicationActionsJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventCommunicationProfile,
            attribute = 7
        };
        public static SpodesObject CommunicationActionsJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventCommunicationProfile,
            attribute = 1
        };

        /// <summary>
        /// The external influence journal follows the four-entry layout on
        /// EventExternalInfluenceProfile.
        /// </summary>
        public static SpodesObject ExternalInfluenceJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventExternalInfluenceProfile,
            attribute = 2
        };
        public static SpodesObject ExternalInfluenceJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventExternalInfluenceProfile,
            attribute = 8
        };
        public static SpodesObject ExternalInfluenceJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventExternalInfluenceProfile,
            attribute = 7
        };
        public static SpodesObject ExternalInfluenceJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventExternalInfluenceProfile,
            attribute = 1
        };

        /// <summary>
        /// The access journal follows the four-entry layout on EventAccessProfile.
        /// </summary>
        public static SpodesObject AccessControlJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventAccessProfile,
            attribute = 2
        };
        public static SpodesObject AccessControlJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventAccessProfile,
            attribute = 8
        };
        public static SpodesObject AccessControlJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventAccessProfile,
            attribute = 7
        };
        public static SpodesObject AccessControlJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventAccessProfile,
            attribute = 1
        };

        /// <summary>
        /// The self-diagnostics journal follows the four-entry layout on EventSelfDiagProfile.
        /// </summary>
        public static SpodesObject SelfDiagnosticsJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventSelfDiagProfile,
            attribute = 2
        };
        public static SpodesObject SelfDiagnosticsJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventSelfDiagProfile,
            attribute = 8
        };
        public static SpodesObject SelfDiagnosticsJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventSelfDiagProfile,
            attribute = 7
        };
        public static SpodesObject SelfDiagnosticsJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventSelfDiagProfile,
            attribute = 1
        };

        /// <summary>
        /// The reactive power journal reads EventTangentProfile. The two entries after its reset
        /// read a separate register.
        /// </summary>
        public static SpodesObject ReactivePowerJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventTangentProfile,
            attribute = 2
        };
        public static SpodesObject ReactivePowerJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventTangentProfile,
            attribute = 8
        };
        public static SpodesObject ReactivePowerJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventTangentProfile,
            attribute = 7
        };
        public static SpodesObject ReactivePowerJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventTangentProfile,
            attribute = 1
        };
        /// <summary>
        /// These two entries read cefReactPower, a register outside the journal profile, as a value
        /// and scaler pair under the journal's reset id, 535.
        /// </summary>
        public static SpodesObject ReactivePowerJournal_CefReactPower = new SpodesObject
        {
            id = 535,
            obj = SObjects.cefReactPower,
            attribute = 2
        };
        public static SpodesObject ReactivePowerJournal_CefReactPowerScaler = new SpodesObject
        {
            id = 535,
            obj = SObjects.cefReactPower,
            attribute = 3
        };

        public static SpodesObject TimeChangeJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventTimeChangeProfile,
            attribute = 2
        };
        public static SpodesObject TimeChangeJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventTimeChangeProfile,
            attribute = 8
        };
        public static SpodesObject TimeChangeJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventTimeChangeProfile,
            attribute = 7
        };
        public static SpodesObject TimeChangeJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventTimeChangeProfile,
            attribute = 1
        };

        /// <summary>
        /// The power control journal reads powerControl. PowerControlObj and PowerControlHours
        /// above read the different members powerControlObj and powerControlHours.
        /// </summary>
        public static SpodesObject ControlPowerJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.powerControl,
            attribute = 2
        };
        public static SpodesObject ControlPowerJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.powerControl,
            attribute = 8
        };
        public static SpodesObject ControlPowerJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.powerControl,
            attribute = 7
        };
        public static SpodesObject ControlPowerJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.powerControl,
            attribute = 1
        };


        /// <summary>
        /// The load relay log follows the four-entry layout on EventLoadRelayLog, under the same
        /// ids 532 to 535.
        /// </summary>
        public static SpodesObject LoadRelayBlockerLog_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventLoadRelayLog,
            attribute = 2
        };
        public static SpodesObject LoadRelayBlockerLog_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventLoadRelayLog,
            attribute = 8
        };
        public static SpodesObject LoadRelayBlockerLog_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventLoadRelayLog,
            attribute = 7
        };
        public static SpodesObject LoadRelayBlockerLog_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventLoadRelayLog,
            attribute = 1
        };

        /// <summary>
        /// The exit tangent journal is the last to use the ids 532 to 535. The later journal on
        /// EventVoltageProfile3ph uses id 1111 instead.
        /// </summary>
        public static SpodesObject ExitTangentJournal_Data = new SpodesObject
        {
            id = 532,
            obj = SObjects.EventOutputTangens,
            attribute = 2
        };
        public static SpodesObject ExitTangentJournal_Entries = new SpodesObject
        {
            id = 533,
            obj = SObjects.EventOutputTangens,
            attribute = 8
        };
        public static SpodesObject ExitTangentJournal_EntriesInUse = new SpodesObject
        {
            id = 534,
            obj = SObjects.EventOutputTangens,
            attribute = 7
        };
        public static SpodesObject ExitTangentJournal_Reset = new SpodesObject
        {
            id = 535,
            obj = SObjects.EventOutputTangens,
            attribute = 1
        };

        /// <summary>
        /// The activity calendar entries all read calendar under id 113. In COSEM terms, attributes
        /// 6 to 9 form the passive set: the name, season profile, week profile and day profile.
        /// Week profile entries name day ids from the day profile table, and season entries name
        /// week profiles, so the passive set is consistent only when these references match.
        /// </summary>
        public static SpodesObject PassiveCalendarName = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 6
        };
        public static SpodesObject PassiveSeasonProfile = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 7
        };
        public static SpodesObject PassiveWeekProfile = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 8
        };
        public static SpodesObject PassiveDayProfile = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 9
        };
        /// <summary>
        /// Number 1 here is a method: it copies the passive set into the active attributes 2 to 5
        /// at once. ActiveteTime, attribute 10, instead schedules the same copy for a given
        /// date-time. So the passive set is written first and then either activated or scheduled.
        /// </summary>
        public static SpodesObject ActivatePassiveCalendar = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 1
        };
        /// <summary>
        /// Attributes 2 to 5 are the active name, season profile, week profile and day profile.
        /// They are declared here in the order 2, 5, 4, 3.
        /// </summary>
        public static SpodesObject ActiveCalendarName = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 2
        };
        public static SpodesObject ActiveDayProfile = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 5
        };
        public static SpodesObject ActiveWeekProfile = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 4
        };
        public static SpodesObject ActiveSeasonProfile = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 3
        };
        /// <summary>
        /// This entry reads currentActiveTariff, not calendar, but keeps the calendar id 113.
        /// </summary>
        public static SpodesObject CurrentActiveTariffNumber = new SpodesObject
        {
            id = 113,
            obj = SObjects.currentActiveTariff,
            attribute = 2
        };
        /// <summary>
        /// Attribute 10 is the date-time at which the passive set becomes active. In COSEM, a
        /// date-time with every field unspecified turns off this scheduled activation.
        /// </summary>
        public static SpodesObject ActiveteTime = new SpodesObject
        {
            id = 113,
            obj = SObjects.calendar,
            attribute = 10
        };
        /// <summary>
        /// If daysTable is a COSEM special days table, attribute 2 lists entries of index, date and
        /// day id. A matching date replaces the week profile's day with that day profile.
        /// </summary>
        public static SpodesObject SpecialDaysTable = new SpodesObject
        {
            id = 3434,
            obj = SObjects.daysTable,
            attribute = 2
        };
        /// <summary>
        /// displayObject, JKI and periodDisplay are read through attributes 3, 2 and 4, with ids 71
        /// to 73. Id 71 also belongs to AccessSetingsConfigChangePasswordMethod.
        /// </summary>
        public static SpodesObject displayObject = new SpodesObject
        {
            id = 71,
            obj = SObjects.displayObject,
            attribute = 3
        };
        public static SpodesObject jki = new SpodesObject
        {
            id = 72,
            obj = SObjects.JKI,
            attribute = 2
        };
        public static SpodesObject periodAutoProkrut = new SpodesObject
        {
            id = 73,
            obj = SObjects.periodDisplay,
            attribute = 4
        };
        public static SpodesObject cleanPush = new SpodesObject
        {
            id = 74,
            obj = SObjects.cleanPush,
            attribute = 2
        };
        /// <summary>
        /// telnozaSrez is a profile generic with the usual layout. Attribute 4 is the capture period
        /// in seconds and method 2 is capture. CurrentValueProfile_CapturePeriod and
        /// CurrentValueProfile_Capture share id 338 but differ in meaning.
        /// </summary>
        public static SpodesObject CurrentValueProfile = new SpodesObject
        {
            id = 333,
            obj = SObjects.telnozaSrez,
            attribute = 2
        };
        /// <summary>
        /// This reads the recordingInterval register, not attribute 4 of telnozaSrez. The same
        /// register is used by the first integration interval entry.
        /// </summary>
        public static SpodesObject CurrentValueProfileRecordingInterval = new SpodesObject
        {
            id = 334,
            obj = SObjects.recordingInterval,
            attribute = 2
        };
        /// <summary>
        /// The current value profile numbers its entries from 333 to 338. EntriesInUse, attribute
        /// 7, never exceeds this capacity from attribute 8.
        /// </summary>
        public static SpodesObject CurrentValueProfile_Entries = new SpodesObject
        {
            id = 335,
            obj = SObjects.telnozaSrez,
            attribute = 8
        };

        public static SpodesObject CurrentValueProfile_CapturePeriod = new SpodesObject
        {
            id = 338,
            obj = SObjects.telnozaSrez,
            attribute = 4
        };
        public static SpodesObject CurrentValueProfile_EntriesInUse = new SpodesObject
        {
            id = 336,
            obj = SObjects.telnozaSrez,
            attribute = 7
        };
        /// <summary>
        /// As in the other profiles, Reset is method 1: it empties the buffer and sets EntriesInUse
        /// to 0.
        /// </summary>
        public static SpodesObject CurrentValueProfile_Reset = new SpodesObject
        {
            id = 337,
            obj = SObjects.telnozaSrez,
            attribute = 1
        };
        public static SpodesObject CurrentValueProfile_Capture = new SpodesObject
        {
            id = 338,
            obj = SObjects.telnozaSrez,
            attribute = 2
        };
        /// <summary>
        /// The symmetrical component and unbalance entries give each value and each scaler its own
        /// consecutive id, from 339 to 354.
        /// </summary>
        public static SpodesObject PositiveSequenceVoltage = new SpodesObject
        {
            id = 339,
            obj = SObjects.PositiveSequenceVoltage,
            attribute = 2
        };
        public static SpodesObject PositiveSequenceVoltageScaler = new SpodesObject
        {
            id = 340,
            obj = SObjects.PositiveSequenceVoltage,
            attribute = 3
        };
        public static SpodesObject NegativeSequenceVoltage = new SpodesObject
        {
            id = 341,
            obj = SObjects.NegativeSequenceVoltage,
            attribute = 2
        };
        public static SpodesObject NegativeSequenceVoltageScaler = new SpodesObject
        {
            id = 342,
            obj = SObjects.NegativeSequenceVoltage,
            attribute = 3
        };
        public static SpodesObject ZeroSequenceVoltage = new SpodesObject
        {
            id = 343,
            obj = SObjects.ZeroSequenceVoltage,
            attribute = 2
        };
        public static SpodesObject ZeroSequenceVoltageScaler = new SpodesObject
        {
            id = 344,
            obj = SObjects.ZeroSequenceVoltage,
            attribute = 3
        };
        public static SpodesObject NegativeVoltageUnbalance = new SpodesObject
        {
            id = 345,
            obj = SObjects.NegativeVoltageUnbalance,
            attribute = 2
        };
        public static SpodesObject NegativeVoltageUnbalanceScaler = new SpodesObject
        {
            id = 346,
            obj = SObjects.NegativeVoltageUnbalance,
            attribute = 3
        };
        public static SpodesObject ZeroSequenceVoltageUnbalance = new SpodesObject
        {
            id = 347,
            obj = SObjects.ZeroSequenceVoltageUnbalance,
            attribute = 2
        };
        public static SpodesObject ZeroSequenceVoltageUnbalanceScaler = new SpodesObject
        {
            id = 348,
            obj = SObjects.ZeroSequenceVoltageUnbalance,
            attribute = 3
        };
        public static SpodesObject ThresholdFixingVoltageUnbalance = new SpodesObject
        {
            id = 349,
            obj = SObjects.ThresholdFixingVoltageUnbalance,
            attribute = 2
        };
        public static SpodesObject ThresholdFixingVoltageUnbalanceScaler = new SpodesObject
        {
            id = 350,
            obj = SObjects.ThresholdFixingVoltageUnbalance,
            attribute = 3
        };
        public static SpodesObject NegativeSequenceUnbalance = new SpodesObject
        {
            id = 351,
            obj = SObjects.NegativeSequenceUnbalance,
            attribute = 2
        };
        public static SpodesObject NegativeSequenceUnbalanceScaler = new SpodesObject
        {
            id = 352,
            obj = SObjects.NegativeSequenceUnbalance,
            attribute = 3
        };
        /// <summary>
        /// For example, a frequency deviation threshold of 20 with scaler -2 reads as 0.20.
        /// </summary>
        public static SpodesObject FrequencyDeviationThreshold = new SpodesObject
        {
            id = 353,
            obj = SObjects.FrequencyDeviationThreshold,
            attribute = 2
        };
        public static SpodesObject FrequencyDeviationThresholdScaler = new SpodesObject
        {
            id = 354,
            obj = SObjects.FrequencyDeviationThreshold,
            attribute = 3
        };
        /// <summary>
        /// TotalPowerFactor, TotalReactivePowerFactor and ActiveEnergy share id 355 across three
        /// objects. From ActiveEnergyScaler on, the ids resume at one per entry, starting at 356.
        /// </summary>
        public static SpodesObject TotalPowerFactor = new SpodesObject
        {
            id = 355,
            obj = SObjects.PowerFactorActiveSum1,
            attribute = 2
        };
        public static SpodesObject TotalPowerFactorScaler = new SpodesObject
        {
            id = 355,
            obj = SObjects.PowerFactorActiveSum1,
            attribute = 3
        };
        public static SpodesObject TotalReactivePowerFactor = new SpodesObject
        {
            id = 355,
            obj = SObjects.cfReactPower,
            attribute = 2
        };
        public static SpodesObject TotalReactivePowerFactorScaler = new SpodesObject
        {
            id = 355,
            obj = SObjects.cfReactPower,
            attribute = 3
        };
        public static SpodesObject ActiveEnergy = new SpodesObject
        {
            id = 355,
            obj = SObjects.ActiveEnergy,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyScaler = new SpodesObject
        {
            id = 356,
            obj = SObjects.ActiveEnergy,
            attribute = 3
        };
        public static SpodesObject ReactiveEnergy = new SpodesObject
        {
            id = 357,
            obj = SObjects.ReactiveEnergy,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyScaler = new SpodesObject
        {
            id = 358,
            obj = SObjects.ReactiveEnergy,
            attribute = 3
        };
        /// <summary>
        /// ApparentPowerSum1 and its scaler hold the same obj and attributes as ApparentPower1phase
        /// and its scaler near the top, but under ids 359 and 360.
        /// </summary>
        public static SpodesObject ApparentPowerSum1 = new SpodesObject
        {
            id = 359,
            obj = SObjects.ApparentPowerSum1,
            attribute = 2
        };
        public static SpodesObject ApparentPowerSum1Scaler = new SpodesObject
        {
            id = 360,
            obj = SObjects.ApparentPowerSum1,
            attribute = 3
        };
        /// <summary>
        /// The per-phase voltages and currents take ids 361 to 372, value then scaler, for phases
        /// A, B and C. For example, a phase voltage of 23012 with scaler -2 reads as 230.12.
        /// </summary>
        public static SpodesObject voltageUa = new SpodesObject
        {
            id = 361,
            obj = SObjects.voltageUa,
            attribute = 2
        };
        public static SpodesObject voltageUaScaler = new SpodesObject
        {
            id = 362,
            obj = SObjects.voltageUa,
            attribute = 3
        };
        public static SpodesObject voltageUb = new SpodesObject
        {
            id = 363,
            obj = SObjects.voltageUb,
            attribute = 2
        };
        public static SpodesObject voltageUbScaler = new SpodesObject
        {
            id = 364,
            obj = SObjects.voltageUb,
            attribute = 3
        };
        public static SpodesObject voltageUc = new SpodesObject
        {
            id = 365,
            obj = SObjects.voltageUc,
            attribute = 2
        };
        public static SpodesObject voltageUcScaler = new SpodesObject
        {
            id = 366,
            obj = SObjects.voltageUc,
            attribute = 3
        };
        /// <summary>
        /// For example, a per-phase current of 1234 with scaler -2 reads as 12.34.
        /// </summary>
        public static SpodesObject amperageIa = new SpodesObject
        {
            id = 367,
            obj = SObjects.amperageIa,
            attribute = 2
        };
        public static SpodesObject amperageIaScaler = new SpodesObject
        {
            id = 368,
            obj = SObjects.amperageIa,
            attribute = 3
        };
        public static SpodesObject amperageIb = new SpodesObject
        {
            id = 369,
            obj = SObjects.amperageIb,
            attribute = 2
        };
        public static SpodesObject amperageIbScaler = new SpodesObject
        {
            id = 370,
            obj = SObjects.amperageIb,
            attribute = 3
        };
        public static SpodesObject amperageIc = new SpodesObject
        {
            id = 371,
            obj = SObjects.amperageIc,
            attribute = 2
        };
        public static SpodesObject amperageIcScaler = new SpodesObject
        {
            id = 372,
            obj = SObjects.amperageIc,
            attribute = 3
        };
        /// <summary>
        /// The per-phase power factors take ids 373 to 378, then the per-phase reactive power
        /// factors take 379 to 384, with the value before the scaler each time.
        /// </summary>
        public static SpodesObject PhaseA_PowerFactor = new SpodesObject
        {
            id = 373,
            obj = SObjects.PhaseA_PowerFactor,
            attribute = 2
        };
        public static SpodesObject PhaseA_PowerFactorScaler = new SpodesObject
        {
            id = 374,
            obj = SObjects.PhaseA_PowerFactor,
            attribute = 3
        };
        public static SpodesObject PhaseB_PowerFactor = new SpodesObject
        {
            id = 375,
            obj = SObjects.PhaseB_PowerFactor,
            attribute = 2
        };
        public static SpodesObject PhaseB_PowerFactorScaler = new SpodesObject
        {
            id = 376,
            obj = SObjects.PhaseB_PowerFactor,
            attribute = 3
        };
        public static SpodesObject PhaseC_PowerFactor = new SpodesObject
        {
            id = 377,
            obj = SObjects.PhaseC_PowerFactor,
            attribute = 2
        };
        public static SpodesObject PhaseC_PowerFactorScaler = new SpodesObject
        {
            id = 378,
            obj = SObjects.PhaseC_PowerFactor,
            attribute = 3
        };
        public static SpodesObject PhaseA_ReactivePowerFactor = new SpodesObject
        {
            id = 379,
            obj = SObjects.PhaseA_ReactivePowerFactor,
            attribute = 2
        };
        public static SpodesObject PhaseA_ReactivePowerFactorScaler = new SpodesObject
        {
            id = 380,
            obj = SObjects.PhaseA_ReactivePowerFactor,
            attribute = 3
        };
        public static SpodesObject PhaseB_ReactivePowerFactor = new SpodesObject
        {
            id = 381,
            obj = SObjects.PhaseB_ReactivePowerFactor,
            attribute = 2
        };
        public static SpodesObject PhaseB_ReactivePowerFactorScaler = new SpodesObject
        {
            id = 382,
            obj = SObjects.PhaseB_ReactivePowerFactor,
            attribute = 3
        };
        public static SpodesObject PhaseC_ReactivePowerFactor = new SpodesObject
        {
            id = 383,
            obj = SObjects.PhaseC_ReactivePowerFactor,
            attribute = 2
        };
        public static SpodesObject PhaseC_ReactivePowerFactorScaler = new SpodesObject
        {
            id = 384,
            obj = SObjects.PhaseC_ReactivePowerFactor,
            attribute = 3
        };
        /// <summary>
        /// The per-phase active power takes ids 385 to 390, and the per-phase reactive power takes
        /// 391 to 396, in A, B, C order. A negative raw value keeps its sign after scaling.
        /// </summary>
        public static SpodesObject PhaseA_ActivePower = new SpodesObject
        {
            id = 385,
            obj = SObjects.PhaseA_ActivePower,
            attribute = 2
        };
        public static SpodesObject PhaseA_ActivePowerScaler = new SpodesObject
        {
            id = 386,
            obj = SObjects.PhaseA_ActivePower,
            attribute = 3
        };
        public static SpodesObject PhaseB_ActivePower = new SpodesObject
        {
            id = 387,
            obj = SObjects.PhaseB_ActivePower,
            attribute = 2
        };
        public static SpodesObject PhaseB_ActivePowerScaler = new SpodesObject
        {
            id = 388,
            obj = SObjects.PhaseB_ActivePower,
            attribute = 3
        };
        public static SpodesObject PhaseC_ActivePower = new SpodesObject
        {
            id = 389,
            obj = SObjects.PhaseC_ActivePower,
            attribute = 2
        };
        public static SpodesObject PhaseC_ActivePowerScaler = new SpodesObject
        {
            id = 390,
            obj = SObjects.PhaseC_ActivePower,
            attribute = 3
        };
        public static SpodesObject PhaseA_ReactivePower = new SpodesObject
        {
            id = 391,
            obj = SObjects.PhaseA_ReactivePower,
            attribute = 2
        };
        public static SpodesObject PhaseA_ReactivePowerScaler = new SpodesObject
        {
            id = 392,
            obj = SObjects.PhaseA_ReactivePower,
            attribute = 3
        };
        public static SpodesObject PhaseB_ReactivePower = new SpodesObject
        {
            id = 393,
            obj = SObjects.PhaseB_ReactivePower,
            attribute = 2
        };
        public static SpodesObject PhaseB_ReactivePowerScaler = new SpodesObject
        {
            id = 394,
            obj = SObjects.PhaseB_ReactivePower,
            attribute = 3
        };
        public static SpodesObject PhaseC_ReactivePower = new SpodesObject
        {
            id = 395,
            obj = SObjects.PhaseC_ReactivePower,
            attribute = 2
        };
        public static SpodesObject PhaseC_ReactivePowerScaler = new SpodesObject
        {
            id = 396,
            obj = SObjects.PhaseC_ReactivePower,
            attribute = 3
        };
        /// <summary>
        /// The per-phase apparent power follows the same A, B, C order, with the value before the
        /// scaler.
        /// </summary>
        public static SpodesObject PhaseA_ApparentPower = new SpodesObject
        {
            id = 397,
            obj = SObjects.PhaseA_ApparentPower,
            attribute = 2
        };
        public static SpodesObject PhaseA_ApparentPowerScaler = new SpodesObject
        {
            id = 398,
            obj = SObjects.PhaseA_ApparentPower,
            attribute = 3
        };
        public static SpodesObject PhaseB_ApparentPower = new SpodesObject
        {
            id = 399,
            obj = SObjects.PhaseB_ApparentPower,
            attribute = 2
        };
        public static SpodesObject PhaseB_ApparentPowerScaler = new SpodesObject
        {
            id = 400,
            obj = SObjects.PhaseB_ApparentPower,
            attribute = 3
        };
        public static SpodesObject PhaseC_ApparentPower = new SpodesObject
        {
            id = 399,
            obj = SObjects.PhaseC_ApparentPower,
            attribute = 2
        };
        public static SpodesObject PhaseC_ApparentPowerScaler = new SpodesObject
        {
            id = 400,
            obj = SObjects.PhaseC_ApparentPower,
            attribute = 3
        };
        /// <summary>
        /// The angles between voltage and current per phase take ids 401 to 406. For example, an
        /// angle of 3000 with scaler -2 reads as 30.00.
        /// </summary>
        public static SpodesObject AngleUI_PhaseA = new SpodesObject
        {
            id = 401,
            obj = SObjects.AngleUI_PhaseA,
            attribute = 2
        };
        public static SpodesObject AngleUI_PhaseAScaler = new SpodesObject
        {
            id = 402,
            obj = SObjects.AngleUI_PhaseA,
            attribute = 3
        };
        public static SpodesObject AngleUI_PhaseB = new SpodesObject
        {
            id = 403,
            obj = SObjects.AngleUI_PhaseB,
            attribute = 2
        };
        public static SpodesObject AngleUI_PhaseBScaler = new SpodesObject
        {
            id = 404,
            obj = SObjects.AngleUI_PhaseB,
            attribute = 3
        };
        public static SpodesObject AngleUI_PhaseC = new SpodesObject
        {
            id = 405,
            obj = SObjects.AngleUI_PhaseC,
            attribute = 2
        };
        public static SpodesObject AngleUI_PhaseCScaler = new SpodesObject
        {
            id = 406,
            obj = SObjects.AngleUI_PhaseC,
            attribute = 3
        };
        /// <summary>
        /// The three-phase frequency pair takes ids 407 and 408. Scaling works as for the
        /// single-phase frequency: 5002 with scaler -2 gives 50.02.
        /// </summary>
        public static SpodesObject Frequency3phase = new SpodesObject
        {
            id = 407,
            obj = SObjects.Frequency3phase,
            attribute = 2
        };
        public static SpodesObject Frequency3phaseScaler = new SpodesObject
        {
            id = 408,
            obj = SObjects.Frequency3phase,
            attribute = 3
        };
        /// <summary>
        /// The line-to-line voltages between phase pairs take ids 409 to 414, value then scaler.
        /// </summary>
        public static SpodesObject voltageUab = new SpodesObject
        {
            id = 409,
            obj = SObjects.voltageUab,
            attribute = 2
        };
        public static SpodesObject voltageUabScaler = new SpodesObject
        {
            id = 410,
            obj = SObjects.voltageUab,
            attribute = 3
        };
        public static SpodesObject voltageUbc = new SpodesObject
        {
            id = 411,
            obj = SObjects.voltageUbc,
            attribute = 2
        };
        public static SpodesObject voltageUbcScaler = new SpodesObject
        {
            id = 412,
            obj = SObjects.voltageUbc,
            attribute = 3
        };
        public static SpodesObject voltageUca = new SpodesObject
        {
            id = 413,
            obj = SObjects.voltageUca,
            attribute = 2
        };
        public static SpodesObject voltageUcaScaler = new SpodesObject
        {
            id = 414,
            obj = SObjects.voltageUca,
            attribute = 3
        };
        /// <summary>
        /// The angles between phase voltages take ids 415 to 420, again value then scaler.
        /// </summary>
        public static SpodesObject angleUab = new SpodesObject
        {
            id = 415,
            obj = SObjects.angleUab,
            attribute = 2
        };
        public static SpodesObject angleUabScaler = new SpodesObject
        {
            id = 416,
            obj = SObjects.angleUab,
            attribute = 3
        };
        public static SpodesObject angleUbc = new SpodesObject
        {
            id = 417,
            obj = SObjects.angleUbc,
            attribute = 2
        };
        public static SpodesObject angleUbcScaler = new SpodesObject
        {
            id = 418,
            obj = SObjects.angleUbc,
            attribute = 3
        };
        public static SpodesObject angleUca = new SpodesObject
        {
            id = 419,
            obj = SObjects.angleUca,
            attribute = 2
        };
        public static SpodesObject angleUcaScaler = new SpodesObject
        {
            id = 420,
            obj = SObjects.angleUca,
            attribute = 3
        };
        /// <summary>
        /// The per-phase energy totals from here on all carry id 1111 and read only attribute 2. No
        /// scaler entries are declared for them, so these entries expose only the raw value.
        /// </summary>
        public static SpodesObject ActiveEnergyItogPhAImport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnergyItogPhAImport,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyItogPhBImport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnergyItogPhBImport,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyItogPhCImport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnergyItogPhCImport,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyItogPhAExport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnergyItogPhAExport,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyItogPhBExport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnergyItogPhBExport,
            attribute = 2
        };
        public static SpodesObject ActiveEnergyItogPhCExport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnergyItogPhCExport,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyItogPhAImport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnergyItogPhAImport,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyItogPhBImport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnergyItogPhBImport,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyItogPhCImport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnergyItogPhCImport,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyItogPhAExport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnergyItogPhAExport,
            attribute = 2
        };

        public static SpodesObject ReactiveEnergyItogPhBExport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnergyItogPhBExport,
            attribute = 2
        };
        public static SpodesObject ReactiveEnergyItogPhCExport = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnergyItogPhCExport,
            attribute = 2
        };

        /// <summary>
        /// These four sum entries name the same SObjects members and attribute as
        /// ActiveEnergyImportSum, ActiveEnergyExportSum, ReactiveEnergyImportSum and
        /// ReactiveEnergyExportSum above. They differ only in the id: 1111 instead of 59, 64, 74
        /// and 79.
        /// </summary>
        public static SpodesObject ActiveEnegryImportSum = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnegryImportSum,
            attribute = 2
        };
        public static SpodesObject ActiveEnegryExportSum = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ActiveEnegryExportSum,
            attribute = 2
        };
        public static SpodesObject ReactiveEnegryImportSum = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnegryImportSum,
            attribute = 2
        };
        public static SpodesObject ReactiveEnegryExportSum = new SpodesObject
        {
            id = 1111,
            obj = SObjects.ReactiveEnegryExportSum,
            attribute = 2
        };
        /// <summary>
        /// The three-phase voltage journal keeps the profile layout, with id 1111 on every entry
        /// and Reset declared first. Unlike the single-phase journals, its entries cannot be told
        /// apart by id.
        /// </summary>
        public static SpodesObject VoltageJournal3ph_Reset = new SpodesObject
        {
            id = 1111,
            obj = SObjects.EventVoltageProfile3ph,
            attribute = 1
        };
        /// <summary>
        /// The DATA entry reads the buffer. Its rows count toward EntriesInUse, which never exceeds
        /// Entries.
        /// </summary>
        public static SpodesObject VoltageJournal3ph_DATA = new SpodesObject
        {
            id = 1111,
            obj = SObjects.EventVoltageProfile3ph,
            attribute = 2
        };
        public static SpodesObject VoltageJournal3ph_Entries = new SpodesObject
        {
            id = 1111,
            obj = SObjects.EventVoltageProfile3ph,
            attribute = 8
        };
        public static SpodesObject VoltageJournal3ph_EntriesInUse = new SpodesObject
        {
            id = 1111,
            obj = SObjects.EventVoltageProfile3ph,
            attribute = 7
        };
        /// <summary>
        /// RightLED and LeftLED read attribute 2 of rightLED and leftLED, both under id 1111.
        /// </summary>
        public static SpodesObject RightLED = new SpodesObject
        {
            id = 1111,
            obj = SObjects.rightLED,
            attribute = 2
        };
        public static SpodesObject LeftLED = new SpodesObject
        {
            id = 1111,
            obj = SObjects.leftLED,
            attribute = 2
        };
        #endregion

        #region Конец
        /// <summary>
        /// A plain holder with public fields and no constructor logic, so each object initializer
        /// above sets all three fields. Each static entry is a single shared instance, so a field
        /// changed through any reference changes for every user of that entry.
        /// </summary>
        public class SpodesObject
        {
            /// <summary>
            /// A numeric tag for the entry. The catalogue reuses values freely, such as 0 for the
            /// clock and APN entries and 532 to 535 for the journals, so it cannot serve as a
            /// unique key.
            /// </summary>
            public int id;
            /// <summary>
            /// The COSEM object that a read, write or method call targets, taken from SObjects
            /// while the catalogue is built.
            /// </summary>
            public GXDLMSObject obj;
            /// <summary>
            /// The attribute index on obj, 1 or higher. For entries used as method calls, it holds
            /// the method index instead, such as 1 for profile resets and 2 for profile captures.
            /// </summary>
            public int attribute;
        }
        #endregion
    }
}
