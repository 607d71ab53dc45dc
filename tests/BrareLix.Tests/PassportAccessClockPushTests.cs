/*
 * Checks the passport, access, clock and push pages by driving their controllers as the pages do.
 * The pages are read with TestMeter.Read into the controller's collection, and
 * FlowFromGxToWorkModel fills the static GuiModel. Tests that write through TestMeter.Write first
 * call FlowFromWorkToBackup, then edit the GuiModel. Results are checked on the meter with
 * meter.Get by logical name and attribute, where a value may come back as a GXEnum, a number, a
 * byte array or a nested list. The configurator password and the push filter, reset and setup are
 * sent by MethodExecute or by direct reader.Write calls on SPODESObjects instances. The last
 * theory checks how the push Destination text and the Service, Address and Message properties
 * update one another.
 */
using System.Text;
using BrareLix.Tasks;
using Gurux.DLMS;
using Gurux.DLMS.Objects.Enums;
using Xunit;
using Access = BrareLix.Engine.Model.AccessSetting;
using Clock = BrareLix.Engine.Model.DateTimeCheck;
using Passport = BrareLix.Engine.Model.Passport;
using Push = BrareLix.Engine.Model.PushControl;

namespace BrareLix.Tests
{
    /// <summary>
    /// The passport, access passwords, clock and push notification pages through their
    /// controllers, as their ReadData and WriteData run them.
    /// </summary>
    public class PassportAccessClockPushTests
    {
        /// <summary>
        /// Values may come back either wrapped in a GXEnum or as a plain number, and both become an
        /// int so the checks compare numbers. Convert.ToInt32 throws for a value that is neither.
        /// </summary>
        private static int Number(object value) => value is GXEnum e ? e.Value : Convert.ToInt32(value);

        [Fact]
        public void PassportShowsTheNameplate()
        {
            var controller = new Passport.Controller();
            var gui = Passport.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();

            // Every nameplate value, numeric ratings included, is expected as a string.
            // Assert.Equal compares the arrays element by element, so a number here would not
            // equal its text.
            Assert.Equal(new object[] { "2.4.1", "20260012345", "BX-101", "1.0.3", "BrareLix Metering", "2026-03-15", "3.2" },
                new[] { gui.MeterVersion, gui.SerialNumber, gui.DeviceType, gui.MetrologyVersionApp, gui.ManufacturerName, gui.DateOfProduction, gui.VersionSPODESSpecification });
            Assert.Equal(new object[] { "230", "5", "50", "60", "230", "1000", "1000", "1", "1" },
                new[] { gui.NominalVoltage, gui.NominalCurrent, gui.NominalFrequency, gui.MaxCurrent, gui.ReferenceVoltage,
                    gui.PulseConstantA, gui.PulseConstantR, gui.CurrentCoefficient, gui.VoltageCoefficient });
        }

        [Fact]
        public void AccessSettingsChangeTheReaderAndConfiguratorPasswords()
        {
            var controller = new Access.Controller();
            var gui = (Access.GuiModel)Access.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            // In this file, the tests that later write through TestMeter.Write take this backup
            // right after reading and before editing the GuiModel.
            controller.FlowFromWorkToBackup();

            // Only the reader password goes through the collection write. The configurator
            // password is changed by a method call that carries the new text as ASCII bytes.
            gui.ReaderAccessText = "654321";
            TestMeter.Write(reader, controller.Collection);
            // .Result blocks until the method task completes, so the meter is inspected only after
            // the change is done.
            var result = new MethodExecute(controller.ChangeConfiguratorPasswordMethod, Encoding.ASCII.GetBytes("87654321")).Execute(reader).Result;

            // Attribute 7 of each association object is read back as bytes: 0.0.40.0.2.255 holds
            // the reader password and 0.0.40.0.3.255 the configurator password.
            Assert.Equal("654321", Encoding.ASCII.GetString((byte[])meter.Get("0.0.40.0.2.255", 7)));
            Assert.Equal(DlmsTaskError.Success, result);
            Assert.Equal("87654321", Encoding.ASCII.GetString((byte[])meter.Get("0.0.40.0.3.255", 7)));
        }

        [Fact]
        public void ClockIsReadAndSetToThePcTimeAndZone()
        {
            var controller = new Clock.Controller();
            var gui = (Clock.GuiModel)Clock.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var clock = new SPODESObjects().Clock;
            // The meter clock is set five hours behind the PC first, so the read check below
            // cannot pass just because the meter runs on PC time.
            reader.WriteOneObject(clock, 2, new GXDateTime(DateTime.Now.AddHours(-5)));

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            // The one-minute margin on each side absorbs the time that passes between setting the
            // clock and this check.
            Assert.InRange(gui.ClockDT, DateTime.Now.AddHours(-5).AddMinutes(-1), DateTime.Now.AddHours(-5).AddMinutes(1));
            Assert.Equal("UTC+03:00 (МСК+0)", gui.TimeZoneStr);

            gui.ClockDT = DateTime.Now;
            // The zone text UTC+05:00 must reach attribute 3 as -300: the deviation is in minutes
            // (5 × 60 = 300), with the sign opposite to the UTC offset.
            gui.TimeZoneStr = "UTC+05:00 (МСК+2)";
            TestMeter.Write(reader, controller.Collection);

            // GXDateTime.Value is a DateTimeOffset, so it is turned into local time before being
            // compared with the PC clock within ±1 minute.
            Assert.InRange(((GXDateTime)meter.Get("0.0.1.0.0.255", 2)).Value.LocalDateTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal(-300, Number(meter.Get("0.0.1.0.0.255", 3)));
        }

        [Fact]
        public void PushShowsSetupFilterAndStatus()
        {
            var controller = new Push.Controller();
            var gui = (Push.GuiModel)Push.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();

            // Expects 32 filter items, one per bit, with only the first four ticked.
            Assert.Equal(Enumerable.Range(0, 32).Select(i => i < 4), gui.Items.Select(it => it.Filter));
            // PushStatus prints as a 32-character bit string; here only the second position is
            // set.
            Assert.Equal("01000000000000000000000000000000", gui.PushStatus.ToString());
            Assert.Equal((8, 0, 20, 0), (gui.PushStart.Hour, gui.PushStart.Minute, gui.PushEnd.Hour, gui.PushEnd.Minute));
            Assert.Equal(("Tcp", "10.10.2.1:4059", "CosemApdu"), (gui.Service, gui.Address, gui.Message));
            Assert.Equal((30, 3, 60), (Number(gui.RandomisationStartInterval), Number(gui.NumberOfRetries), Number(gui.RepetitionDelay)));
        }

        /// <summary>
        /// PushNew.WriteData's steps with the reader in place of the driver (whose objects it
        /// writes): the filter from the check boxes, reset all, then the push settings.
        /// </summary>
        [Fact]
        public void PushWritesFilterResetAndSettingsAsWriteDataDoes()
        {
            var controller = new Push.Controller();
            var gui = (Push.GuiModel)Push.Collection.GuiModel;
            using var meter = new TestMeter();
            var reader = meter.Connect();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            var objects = new SPODESObjects();
            reader.ReadOneObject(objects.PushFilter, 2, 1);
            reader.ReadOneObject(objects.PushReset, 2, 1);

            gui.Items[0].Filter = false;
            gui.Items[31].Filter = true;
            var chars = Enumerable.Repeat('0', 32).ToArray();
            // Each item carries its own bit position, so the string is filled by Bit rather than
            // list order. From the read filter (first four ticked), clearing item 0 and ticking
            // item 31 yields 0111, then 27 zeros, then 1, as checked at the end.
            foreach (var item in gui.Items) chars[item.Bit] = item.Filter ? '1' : '0';
            objects.PushFilter.Value = new string(chars);
            reader.Write(objects.PushFilter, 2);
            // All 32 reset bits are set, matching the filter's width.
            objects.PushReset.Value = "11111111111111111111111111111111";
            reader.Write(objects.PushReset, 2);

            gui.Service = "Udp";
            gui.Message = "ManufacturerSpesific";
            gui.Address = "10.10.2.9:4059";
            gui.PushStart = new DateTime(2000, 1, 1, 9, 30, 0);
            gui.RandomisationStartInterval = "45";
            // The Service, Message and Address setters above have rebuilt Destination as "service
            // address message" joined by single spaces, so the three parts are taken by index.
            string[] destArr = (gui.Destination as string).Split(' ');
            var setup = objects.PushSetup;
            // The window's year, month and day are 65535, 255 and 255, the unspecified values of
            // the DLMS date format, so only the hour and minute carry meaning.
            setup.CommunicationWindow = [new(new GXDateTime(65535, 255, 255, gui.PushStart.Hour, gui.PushStart.Minute, 0, 0), new GXDateTime(65535, 255, 255, gui.PushEnd.Hour, gui.PushEnd.Minute, 0, 0))];
            setup.RandomisationStartInterval = Convert.ToUInt16(gui.RandomisationStartInterval);
            setup.RepetitionDelay = Convert.ToUInt16(gui.RepetitionDelay);
            setup.Destination = destArr[1];
            // Service and Message are matched by enum name, so each key's ToString must equal the
            // word from Destination. With no match, FirstOrDefault gives the key type's default
            // value.
            setup.Service = Push.Data.ComboBoxServices.Keys.Where(x => x.ToString().Equals(destArr[0])).FirstOrDefault();
            setup.Message = Push.Data.ComboBoxMessages.Keys.Where(x => x.ToString().Equals(destArr[2])).FirstOrDefault();
            // Only attributes 3, 4, 5 and 7 are written. The checks read them back as destination,
            // communication window, randomisation interval and repetition delay; the retry count
            // in attribute 6 stays untouched.
            foreach (int attribute in new[] { 3, 4, 5, 7 }) reader.Write(setup, attribute);

            Assert.Equal("01110000000000000000000000000001", meter.Get("0.0.97.98.10.255", 2).ToString());
            Assert.Equal(new string('1', 32), meter.Get("0.0.97.98.20.255", 2).ToString());
            var destination = (List<object>)meter.Get("0.0.25.9.0.255", 3);
            Assert.Equal((ServiceType.Udp, "10.10.2.9:4059", MessageType.ManufacturerSpecific),
                ((ServiceType)Number(destination[0]), Encoding.ASCII.GetString((byte[])destination[1]), (MessageType)Number(destination[2])));
            // Attribute 4 is a list of windows, each a list of start and end times; only the first
            // window is checked.
            var window = (List<object>)((List<object>)meter.Get("0.0.25.9.0.255", 4))[0];
            Assert.Equal((9, 30, 20), (((GXDateTime)window[0]).Value.Hour, ((GXDateTime)window[0]).Value.Minute, ((GXDateTime)window[1]).Value.Hour));
            // 45 is the edited randomisation interval, and 60 is the repetition delay carried over
            // unchanged from the read.
            Assert.Equal((45, 60), (Number(meter.Get("0.0.25.9.0.255", 5)), Number(meter.Get("0.0.25.9.0.255", 7))));
        }

        /// <summary>
        /// The destination keeps service and message by their enum names, which PushNew.WriteData
        /// matches against the dictionaries' keys; the combo boxes show the dictionaries' texts.
        /// </summary>
        [Theory]
        [InlineData("Tcp", "CosemApdu", "Tcp 10.0.0.1:4059 CosemApdu")]
        [InlineData("Udp", "ManufacturerSpesific", "Udp 10.0.0.1:4059 ManufacturerSpecific")]
        public void ServiceAndMessageTextsMapToTheirEnumNames(string service, string message, string destination)
        {
            // Setting Service and Message after Destination rewrites its first and last words with
            // the enum names: the combo text "ManufacturerSpesific" becomes "ManufacturerSpecific"
            // in Destination.
            Assert.Equal(destination, new Push.GuiModel { Destination = "Tcp 10.0.0.1:4059 CosemApdu", Service = service, Message = message }.Destination);

            var read = new Push.GuiModel { Destination = destination };
            // Going the other way, assigning only Destination fills Service, Address and Message,
            // with the message given back as its combo text.
            Assert.Equal((service, "10.0.0.1:4059", message), (read.Service, read.Address, read.Message));
        }
    }
}
