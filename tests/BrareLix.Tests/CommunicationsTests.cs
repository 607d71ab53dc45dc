/*
 * Drives the optical port, RS-485 port and GSM/GPRS controllers against a TestMeter. Each test
 * reads the meter's objects into the controller's collection and flows them into the work model,
 * and also into the backup when a write follows. It then checks the texts the GUI model shows,
 * edits some of them, writes, and inspects the attributes the meter now holds. The last test
 * checks the signal-quality setter of a bare GSM GUI model with no meter at all.
 */
using System.Text;
using BrareLix.Engine;
using Gurux.DLMS;
using Gurux.DLMS.Objects.Enums;
using Xunit;
using Gsm = BrareLix.Engine.Model.GsmGprs;
using Optical = BrareLix.Engine.Model.OpticalPort;
using Rs485 = BrareLix.Engine.Model.SerialPort;

namespace BrareLix.Tests
{
    /// <summary>
    /// The optical port (HDLCPort1), RS-485 port (HDLCPort2) and GSM/GPRS (GsmGprsUpd)
    /// pages through their controllers, as their ReadData and WriteData run them.
    /// </summary>
    public class CommunicationsTests
    {
        /// <summary>
        /// Reduces an attribute to an int whether the meter returns a GXEnum wrapper or a plain
        /// number, so enum-typed and numeric attributes compare the same way.
        /// </summary>
        private static int Number(object value) => value is GXEnum e ? e.Value : Convert.ToInt32(value);

        /// <summary>
        /// Each row holds a port's logical name, the baud rate text shown after the read, the rate
        /// the test picks, and the numeric code expected on the meter for the picked rate.
        /// </summary>
        [Theory]
        [InlineData("0.0.22.0.0.255", "9600", "2400", 3)]
        [InlineData("0.1.22.0.0.255", "19200", "115200", 9)]
        public void APortShowsItsHdlcSetupAndWritesBaudRateAndTimeout(string ln, string shown, string chosen, int rate)
        {
            // The optical port is recognised by its logical name; every other row uses the RS-485
            // controller.
            bool optical = ln == "0.0.22.0.0.255";
            BaseController controller = optical ? new Optical.Controller() : new Rs485.Controller();
            // dynamic because the two GuiModel types are distinct and share only their property
            // names.
            dynamic gui = optical ? Optical.Collection.GuiModel : Rs485.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            // Fills the backup with the values just read, as a read does before any editing.
            controller.FlowFromWorkToBackup();

            Assert.Equal(shown, gui.Baudrate);
            Assert.Equal("120", gui.Timeout);
            // Window sizes, frame lengths and device address are shown but not edited; the
            // assertion on attribute 9 below checks that the address survives the write.
            Assert.Equal(new[] { "1", "1", "128", "128", "145" },
                new string[] { gui.WindowSizeTx, gui.WindowSizeRx, gui.MaxLenTx, gui.MaxLenRx, gui.DeviceAddress });

            gui.Baudrate = chosen;
            gui.Timeout = "60";
            TestMeter.Write(reader, controller.Collection);

            // Attribute 2 is the baud rate, 8 the timeout and 9 the device address; the address
            // must still be 145 after the write.
            Assert.Equal(rate, Number(meter.Get(ln, 2)));
            Assert.Equal(60, Number(meter.Get(ln, 8)));
            Assert.Equal(145, Number(meter.Get(ln, 9)));
        }

        [Fact]
        public void GsmShowsTheModemSettingsAndTheSignalInDbm()
        {
            var controller = new Gsm.Controller();
            var gui = (Gsm.GuiModel)Gsm.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();

            // Nothing is written in this test, so the flow stops at the work model and no backup
            // is taken.
            Assert.Equal(("internet.mts.ru", "mts", "mts"), (gui.Apn, gui.User, gui.Password));
            Assert.Equal("Клиент", gui.Mode);
            Assert.Equal("4059", gui.ServerPort);
            Assert.Equal(("10.10.1.15:4059", "10.10.1.16:4059", "10.10.2.1:4059", ""),
                (gui.MainClientAddress, gui.ReserveClientAddress, gui.MainAutoConnectAddress, gui.ReserveAutoConnectAddress));
            // Retry count and delay are read through Number because they may arrive as enum
            // wrappers or as plain numbers.
            Assert.Equal(3, Number(gui.RetryCountAutoConnect));
            Assert.Equal(60, Number(gui.DelayRetryAutoConnect));
            Assert.Equal("-65", gui.QualitySignal);
            Assert.Equal("89701010123456789012", gui.ICCID);
            Assert.Equal("10.64.12.34", gui.IpAddress);
        }

        [Fact]
        public void GsmWritesTheEditedSettings()
        {
            var controller = new Gsm.Controller();
            var gui = (Gsm.GuiModel)Gsm.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();
            // Read, work model and backup come first so the edits below start from the meter's own
            // values.
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();

            gui.Apn = "internet.beeline.ru";
            gui.Mode = "Сервер";
            gui.ServerPort = "5000";
            gui.MainClientAddress = "10.10.1.20:4059";
            gui.RetryCountAutoConnect = "5";
            TestMeter.Write(reader, controller.Collection);

            // The APN is stored as ASCII bytes, so it is decoded before comparing.
            Assert.Equal("internet.beeline.ru", Encoding.ASCII.GetString((byte[])meter.Get("0.0.25.4.0.255", 2)));
            // Attribute 2 of the auto-connect object should hold code 104 for the mode text chosen
            // above, and attribute 3 the edited retry count of 5.
            Assert.Equal(104, Number(meter.Get("0.0.2.1.0.255", 2)));
            Assert.Equal(5, Number(meter.Get("0.0.2.1.0.255", 3)));
            Assert.Equal(5000, Number(meter.Get("0.2.25.0.0.255", 2)));
            // Only the main client address was edited. The next two entries keep their read
            // values, and the fourth, read as an empty string, is expected on the meter as "*".
            Assert.Equal(new[] { "10.10.1.20:4059", "10.10.1.16:4059", "10.10.2.1:4059", "*" },
                ((IEnumerable<object>)meter.Get("0.0.2.1.0.255", 6)).Select(it => Encoding.ASCII.GetString((byte[])it)));
        }

        /// <summary>
        /// A baud rate or modem mode the screen has no text for is read, and an unedited write
        /// leaves it on the meter.
        /// </summary>
        [Theory]
        [InlineData("0.0.22.0.0.255", BaudRate.Baudrate38400)]
        [InlineData("0.0.2.1.0.255", (AutoConnectMode)102)]
        public void AValueTheScreenHasNoTextForIsKeptByAnUneditedWrite(string ln, object value)
        {
            // The GSM controller handles the auto-connect object; the optical controller handles
            // the port.
            BaseController controller = ln == "0.0.2.1.0.255" ? new Gsm.Controller() : new Optical.Controller();
            using var meter = new TestMeter();
            var reader = meter.Connect();
            // Puts the raw value on attribute 2 before the read, bypassing the page, so the page
            // meets a code it has no text for.
            reader.WriteOneObject(controller.Collection.First(it => it.GuruxValue.guruxObject.LogicalName == ln).GuruxValue.guruxObject, 2, value);

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            TestMeter.Write(reader, controller.Collection);

            // Convert.ToInt32 turns the enum parameter into its underlying number, which is
            // compared with what the meter still holds.
            Assert.Equal(Convert.ToInt32(value), Number(meter.Get(ln, 2)));
        }

        /// <summary>
        /// The signal is shown in dBm whether it arrives through the register's preset 0.001 scaler
        /// or as plain dBm; 99 means no signal.
        /// </summary>
        [Theory]
        [InlineData(-0.065, "-65")]
        [InlineData(-87 * 0.001, "-87")]
        [InlineData(-65.0, "-65")]
        [InlineData(-113.0, "-113")]
        [InlineData(0.099, "99")]
        [InlineData(99.0, "99")]
        public void SignalQualityIsShownInDbm(double value, string shown)
        {
            // Assigning a double and reading back a string exercises the GuiModel's conversion
            // alone: -0.065 and 0.099 come out as "-65" and "99".
            Assert.Equal(shown, new Gsm.GuiModel { QualitySignal = value }.QualitySignal);
        }
    }
}
