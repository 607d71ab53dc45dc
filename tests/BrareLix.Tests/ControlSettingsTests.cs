/*
 * Exercises each control-settings page end to end. A test builds the page's controller, reads its
 * objects from a TestMeter, flows the read values into the page's GUI model and a backup, then
 * edits GUI properties, writes the controller's collection back and asserts what the meter now
 * holds. GUI models are reached through each page's static Collection.GuiModel, so the
 * controller's flow methods and the assertions work on one shared model. The billing test sends
 * its schedule through Driver.WriteObjects instead of a controller. The last two tests call GUI
 * model setters with no meter at all.
 */
using BrareLix.Engine;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using Xunit;
using Voltage = BrareLix.Engine.Model.VoltageControlModel;
using Power = BrareLix.Engine.Model.PowerControlModel;
using Magnetic = BrareLix.Engine.Model.ControlConfigs.MagneticFieldControl;
using Tangent = BrareLix.Engine.Model.LoadTangentControlmModel;
using Frequency = BrareLix.Engine.Model.FrequencyControl;
using Symmetry = BrareLix.Engine.Model._3Ph.CheckSemmetry;
using Billing = BrareLix.Engine.Model.BillingDatePageModel;
using Intervals = BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl;

namespace BrareLix.Tests
{
    /// <summary>
    /// The control-settings pages: each page's controller and models against the meter
    /// stand-in, read as the page's read task does, written as its write task does.
    /// </summary>
    public class ControlSettingsTests
    {
        /// <summary>The page's own controller (some are internal to the program).</summary>
        private static BaseController Controller<TGuiModel>() =>
            (BaseController)Activator.CreateInstance(typeof(TGuiModel).Assembly.GetType(typeof(TGuiModel).Namespace + ".Controller"), true);

        /// <summary>What every page's read callback does after its read task.</summary>
        private static BaseController ReadPage<TGuiModel>(TestMeter meter, out Tasks.DLMSReader reader)
        {
            // The controller is found through the GuiModel's namespace, so this works for any page
            // whose namespace holds a type named Controller, public or not.
            var controller = Controller<TGuiModel>();
            reader = meter.Connect();
            // The order matters. The read fills the GX objects held in controller.Collection, the
            // flow copies them into the models, and the backup is taken from the values just read,
            // before a test edits anything.
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            return controller;
        }

        [Fact]
        public void VoltageThresholdsAreShownAndOnlyTheEditableOnesWritten()
        {
            using var meter = new TestMeter();
            var controller = ReadPage<Voltage.GuiModel>(meter, out var reader);
            var gui = (Voltage.GuiModel)Voltage.Collection.GuiModel;

            // The asserted volts follow from the 230 V matched voltage and the percentages: 230 ×
            // 1.10 = 253 for the surge, 230 × 0.90 = 207 for the dip, and 230 × 0.05 = 11.5 for
            // the power failure at 95.
            Assert.Equal(230.0, gui.MatchedVoltageView);
            Assert.Equal((byte)10, gui.VoltageSurgePrecent);
            Assert.Equal(253.0, gui.VoltageSurgeVolt);
            Assert.Equal((byte)10, gui.VoltageDipPrecent);
            Assert.Equal(207.0, gui.VoltageDipVolt);
            Assert.Equal((byte)95, gui.PowerFailurePrecent);
            Assert.Equal(11.5, gui.PowerFailureVolt);

            // The percentage setter takes text, so the dip is typed as "15".
            gui.MatchedVoltageView = 220;
            gui.VoltageDipPrecent = "15";
            TestMeter.Write(reader, controller.Collection);

            // Volts reach the meter multiplied by 1000, so 220 becomes 220000. The last assertion
            // shows the dip voltage object keeps its read 207000 rather than a value recomputed
            // from 220 V and 15 %, which would be 187000.
            Assert.Equal(220000u, meter.Get("1.0.0.6.4.255", 2));
            Assert.Equal((byte)15, meter.Get("1.0.12.31.1.255", 2));
            Assert.Equal((byte)10, meter.Get("1.0.12.35.1.255", 2));
            Assert.Equal(207000u, meter.Get("1.0.12.31.0.255", 2));
        }

        [Fact]
        public void PowerThresholdsAreShownInKilowattsAndPeakWindowsWrittenAsHourPairs()
        {
            using var meter = new TestMeter();
            var controller = ReadPage<Power.GuiModel>(meter, out var reader);
            var gui = Power.Collection.GuiModel;

            // The windows are read as hour pairs: the first runs from 7 to 10 and the second from
            // 17 to 21.
            Assert.Equal(10.0, gui.PowerControlObjView);
            Assert.Equal(7.0, gui.PowerControlHoursView);
            Assert.Equal(new object[] { (byte)7, (byte)10, (byte)17, (byte)21 }, new[] { gui.Lim1Start, gui.Lim1End, gui.Lim2Start, gui.Lim2End });

            gui.PowerControlObjView = 4.5;
            gui.Lim2Start = "18";
            TestMeter.Write(reader, controller.Collection);

            // Kilowatts are written multiplied by 1000, so 4.5 becomes 4500, while the untouched
            // hours threshold stays at 7000.
            Assert.Equal(4500u, meter.Get("1.0.15.35.128.255", 2));
            Assert.Equal(7000u, meter.Get("1.0.15.35.130.255", 2));
            // Only the start of the second window was edited. Its structure still carries the end
            // hour 21, and the first window keeps 7 and 10.
            Assert.Equal(new object[] { (byte)18, (byte)21 }, (IEnumerable<object>)meter.Get("0.0.128.2.0.255", 2));
            Assert.Equal(new object[] { (byte)7, (byte)10 }, (IEnumerable<object>)meter.Get("0.0.128.1.0.255", 2));
        }

        [Fact]
        public void MagneticFieldThresholdIsShownAndWritten()
        {
            using var meter = new TestMeter();
            var controller = ReadPage<Magnetic.GuiModel>(meter, out var reader);
            var gui = (Magnetic.GuiModel)Magnetic.Collection.GuiModel;

            // The threshold is shown as text and written back as a ushort, so "200" becomes 200.
            Assert.Equal("150", gui.MagneticField);
            Assert.True(gui.IsEnableMagneticField);

            gui.MagneticField = "200";
            TestMeter.Write(reader, controller.Collection);

            Assert.Equal((ushort)200, meter.Get("1.0.164.51.3.255", 2));
        }

        [Fact]
        public void LoadTangentThresholdIsShownInUnitsAndWrittenInHundredths()
        {
            using var meter = new TestMeter();
            var controller = ReadPage<Tangent.GuiModel>(meter, out var reader);
            var gui = (Tangent.GuiModel)Tangent.Collection.GuiModel;

            // The meter holds hundredths, so 0.57 typed in the GUI is written as 57.
            Assert.Equal(0.4, gui.PorogTangDouble);
            Assert.Equal((ushort)60, gui.TimePorogTang1);

            gui.PorogTangDouble = 0.57;
            gui.TimePorogTang1 = "90";
            TestMeter.Write(reader, controller.Collection);
            // Flowing the objects back into the models after the write makes the last assertion
            // check that 0.57 survives the round trip through hundredths.
            controller.FlowFromGxToWorkModel();

            Assert.Equal((ushort)57, meter.Get("1.0.131.35.0.255", 2));
            Assert.Equal((ushort)90, meter.Get("1.0.131.44.0.255", 2));
            Assert.Equal(0.57, gui.PorogTangDouble);
        }

        [Fact]
        public void FrequencyThresholdIsShownAndWrittenInHertzAfterTheSymmetryPage()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            // The symmetry page's objects are read first on the same connection, as the test's
            // name requires, before the frequency page is read and flowed.
            TestMeter.Read(reader, new Symmetry.Controller().Collection);
            var controller = Controller<Frequency.GuiModel>();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            var gui = (Frequency.GuiModel)Frequency.Collection.GuiModel;

            Assert.Equal(0.4, gui.FrequencyDeviationThresholdDouble);
            Assert.True(gui.FrequencyDeviationIsEnble);

            // Hertz are written in tenths, so 1.2 becomes 12.
            gui.FrequencyDeviationThresholdDouble = 1.2;
            TestMeter.Write(reader, controller.Collection);

            Assert.Equal((ushort)12, meter.Get("1.0.145.35.0.255", 2));
        }

        [Fact]
        public async Task BillingDayIsShownAndThePagesScheduleReachesTheMeter()
        {
            using var meter = new TestMeter();
            ReadPage<Billing.GuiModel>(meter, out var reader);

            Assert.Equal(1, ((Billing.GuiModel)Billing.Collection.GuiModel).Day);

            // What BillingDatePage.WriteData sends through the driver: the schedule's execution
            // time with only the day of month specified.
            var driver = new Driver { reader = reader, Status = Driver.EnumStatus.CONNECTED };
            var schedule = new GXDLMSActionSchedule() { LogicalName = "0.0.15.0.0.255" };
            // In DLMS date-time encoding, 65535 marks the year as not specified and 255 does the
            // same for each of the other fields.
            schedule.ExecutionTime = new GXDateTime[] { new GXDateTime(65535, 255, 20, 255, 255, 255, 255) };
            // Attribute 4 of a DLMS single action schedule is its execution time.
            await driver.WriteObjects(new List<KeyValuePair<GXDLMSObject, int>> { new(schedule, 4) });

            // The meter holds the execution time as a list of entries, and the second element of
            // the first entry is its date part.
            var date = (GXDateTime)((IList<object>)((IList<object>)meter.Get("0.0.15.0.0.255", 4))[0])[1];
            Assert.Equal(20, date.Value.Day);
            // The mask keeps only the year and month skip flags, so any other flag on the stored
            // date does not affect the check.
            Assert.Equal(DateTimeSkips.Year | DateTimeSkips.Month, date.Skip & (DateTimeSkips.Year | DateTimeSkips.Month));
        }

        [Fact]
        public void RecordingIntervalsAreShownAndWritten()
        {
            using var meter = new TestMeter();
            var controller = ReadPage<Intervals.GuiModel>(meter, out var reader);
            var gui = (Intervals.GuiModel)Intervals.Collection.GuiModel;

            // Only the second interval is changed, to 15. The first is written back unchanged as
            // 30.
            Assert.Equal(30, gui.FirstInterval);
            Assert.Equal(60, gui.SecondInterval);

            gui.SecondInterval = 15;
            TestMeter.Write(reader, controller.Collection);

            Assert.Equal((byte)15, meter.Get("1.0.0.8.5.255", 2));
            Assert.Equal((byte)30, meter.Get("1.0.0.8.4.255", 2));
        }

        [Fact]
        public void ClearingThePeakCheckboxDisablesAndZeroesBothWindows()
        {
            // The GUI model starts with two windows, 8 to 11 and 18 to 21, and only its checkbox
            // setter is tested.
            var gui = new Power.GuiModel { OneHour = new GXStructure { (byte)8, (byte)11 }, TwoHour = new GXStructure { (byte)18, (byte)21 } };

            gui.IsActiveIntervalsChecked = false;

            Assert.False(gui.IsEnabledActiveIntervals);
            Assert.Equal(new object[] { (byte)0, (byte)0 }, (GXStructure)gui.OneHour);
            Assert.Equal(new object[] { (byte)0, (byte)0 }, (GXStructure)gui.TwoHour);
        }

        /// <summary>
        /// Typed 0 and 32 both become 1, while 31 is kept.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(31, 31)]
        [InlineData(32, 1)]
        public void BillingDayOutsideAMonthBecomesTheFirst(int typed, int day)
        {
            var gui = new Billing.GuiModel { Day = typed };

            Assert.Equal(day, gui.Day);
            // The same setter updates ActionSchedule, so its first date carries the corrected day.
            Assert.Equal(day, ((GXDateTime[])gui.ActionSchedule)[0].Value.Day);
        }
    }
}
