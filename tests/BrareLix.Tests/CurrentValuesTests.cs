/*
 * Checks the current-value pages. Single-phase values and the symmetry page are read from a
 * TestMeter through their controllers and flowed into static GUI models. Three-phase values are
 * tested by setting model properties through reflection. The current-values profile is read over a
 * date range with its buffer entry left out of the flow, then reset, captured and given a new
 * period through MethodExecute and a write. Both profile controllers reach the same profile
 * object, which ProfileLn names for direct checks on the meter.
 */
using BrareLix.Engine;
using BrareLix.Models.SpodesObjects;
using BrareLix.Tasks;
using Gurux.DLMS;
using Xunit;
using Instant = BrareLix.Engine.Model.InstanceValues;
using Instant3Ph = BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase;
using Profile = BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile;
using Profile3Ph = BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph;
using Symmetry = BrareLix.Engine.Model._3Ph.CheckSemmetry;

namespace BrareLix.Tests
{
    /// <summary>
    /// Current values (single- and three-phase), the symmetry check and the current-values profiles,
    /// through the pages' own controllers against the meter stand-in. The three-phase values'
    /// Collection holds a GuiModel with a WPF Canvas, and the profiles' row decoders run on the WPF
    /// dispatcher, so those parts are followed by reading.
    /// </summary>
    public class CurrentValuesTests
    {
        /// <summary>
        /// Attribute 7 of a DLMS profile generic is its entries in use, and attribute 4 is its
        /// capture period. The tests read both at this name.
        /// </summary>
        private const string ProfileLn = "1.0.99.164.0.255";

        /// <summary>A profile controller's entries but the buffer (the first), whose decoder needs WPF.</summary>
        private static BaseController WithoutBuffer(BaseController controller) =>
            new Profile.Controller { Collection = controller.Collection.Skip(1).ToList() };

        [Fact]
        public void SinglePhaseValuesAreReadWithTheirScalers()
        {
            using var meter = new TestMeter();
            var controller = new Instant.Controller();

            TestMeter.Read(meter.Connect(), controller.Collection);
            controller.FlowFromGxToWorkModel();

            var gui = (Instant.GuiModel)Instant.Collection.GuiModel;
            // The expected text is built with ToString, so it carries the current culture's
            // decimal separator.
            Assert.Equal(230.35.ToString(), gui.Voltage);
            Assert.Equal(3393.581.ToString(), gui.ActivePower);
            Assert.Equal(0.98.ToString(), gui.PowerFactor);
            Assert.Equal(0.2.ToString(), gui.TangentLoad);
        }

        /// <summary>
        /// Each case gives the property name, the value a read puts in it and the number its getter
        /// shows. For example, 12.8000001 shows as 12.8, 230.1504 as 230.15, and a scaler structure
        /// shows its first element, 0.001.
        /// </summary>
        public static TheoryData<string, object, double> ThreePhaseCases => new()
        {
            { "AngleUab", 120.0, 120 },
            { "AngleUI_PhaseB", 12.8000001, 12.8 },
            { "VoltageUa", 230.1504, 230.15 },
            { "VoltageUaScaler", new GXStructure { 0.001, 35 }, 0.001 },
        };

        /// <summary>What the three-phase page and its diagram read: values as short text, scalers unpacked.</summary>
        [Theory]
        [MemberData(nameof(ThreePhaseCases))]
        public void ThreePhaseValuesShowRoundedAndScalersUnpacked(string property, object read, double shown)
        {
            var model = new Instant3Ph.MeterModel();
            // The property is looked up on Model but set on a MeterModel, which reflection accepts
            // because MeterModel is a Model.
            var info = typeof(Instant3Ph.Model).GetProperty(property);

            info.SetValue(model, read);

            // The getter returns text, which is compared against the expected number's ToString.
            Assert.Equal(shown.ToString(), info.GetValue(model));
        }

        [Fact]
        public void SymmetryValuesAreReadAndTheThresholdShownInPercent()
        {
            using var meter = new TestMeter();
            var controller = new Symmetry.Controller();

            TestMeter.Read(meter.Connect(), controller.Collection);
            controller.FlowFromGxToWorkModel();

            var gui = (Symmetry.GuiModel)Symmetry.Collection.GuiModel;
            // The positive-sequence voltage is shown with three decimals.
            Assert.Equal(230.347.ToString("F3"), gui.PositiveSequenceVoltage);
            Assert.Equal(2, gui.ThresholdFixingVoltageUnbalanceUPD);
        }

        [Fact]
        public void OnlyTheSymmetryThresholdIsWrittenNotTheMeasuredVoltage()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Symmetry.Controller();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            var gui = (Symmetry.GuiModel)Symmetry.Collection.GuiModel;

            gui.ThresholdFixingVoltageUnbalanceUPD = "7";
            gui.PositiveSequenceVoltage = "231";
            TestMeter.Write(reader, controller.Collection);

            // The threshold typed as "7" is written in hundredths, as 700. The voltage typed as
            // "231" is not written, so the meter keeps 230347.
            Assert.Equal((ushort)700, meter.Get("1.0.133.35.0.255", 2));
            Assert.Equal(230347u, meter.Get("1.0.132.7.0.255", 2));
        }

        /// <summary>
        /// The page's default range (yesterday 00:00 to the end of today) and "Все записи"
        /// (MinValue..MaxValue) on both pages; the buffer is decoded on the dispatcher, so the rows
        /// are checked as the decoders get them and the other entries through the GuiModel.
        /// </summary>
        [Theory]
        [InlineData(false, false, 6)]
        [InlineData(false, true, 9)]
        [InlineData(true, false, 6)]
        [InlineData(true, true, 9)]
        public void TheProfileIsReadForThePeriodChosen(bool threePhase, bool allRecords, int rows)
        {
            using var meter = new TestMeter();
            BaseController controller = threePhase ? new Profile3Ph.Controller() : new Profile.Controller();
            var start = allRecords ? DateTime.MinValue : DateTime.Today.AddDays(-1);
            // The end is one millisecond before tomorrow's midnight, so a record stamped exactly
            // at that midnight falls outside the range.
            var end = allRecords ? DateTime.MaxValue : DateTime.Today.AddDays(1).AddMilliseconds(-1);

            TestMeter.Read(meter.Connect(), controller.Collection, start, end);
            // The flow skips the buffer entry, so the rows are checked straight on the shared
            // profile object the read filled.
            WithoutBuffer(controller).FlowFromGxToWorkModel();

            // GetValues lists attributes starting from 1, so index 1 is the buffer, which is
            // attribute 2.
            var buffer = (object[][])Objects.CurrentValueProfile.obj.GetValues()[1];
            Assert.Equal(rows, buffer.Length);
            Assert.All(buffer, row => Assert.True(row.Length >= 26 && row[0] is GXDateTime));
            dynamic gui = threePhase ? Profile3Ph.Collection.GuiModel : Profile.Collection.GuiModel;
            // The default range yields 6 rows, yet the count text still starts with 9, the number
            // of entries the all-records read returns.
            Assert.Equal(30, (int)gui.SelectedPeriod);
            Assert.Equal("9 из 4096", (string)gui.RecordCount);
        }

        [Fact]
        public async Task ResetEmptiesTheProfile()
        {
            using var meter = new TestMeter();

            // The method task returns one DlmsTaskError, which is NONE when the call succeeded.
            var result = await new MethodExecute(new Profile.Controller().ResetMethod).Execute(meter.Connect());

            Assert.Equal(DlmsTaskError.NONE, result);
            Assert.Equal(0u, meter.Get(ProfileLn, 7));
        }

        [Fact]
        public async Task CaptureAddsOneRecord()
        {
            using var meter = new TestMeter();

            var result = await new MethodExecute(new Profile3Ph.Controller().CaptureMethod).Execute(meter.Connect());

            Assert.Equal(DlmsTaskError.NONE, result);
            // The profile starts with 9 entries, as the all-records read shows, so one capture
            // makes 10. The three-phase controller's capture reaches the same profile.
            Assert.Equal(10u, meter.Get(ProfileLn, 7));
        }

        [Fact]
        public void TheCapturePeriodChosenInMinutesIsWrittenInSeconds()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Profile.Controller();
            TestMeter.Read(reader, controller.Collection, DateTime.MinValue, DateTime.MaxValue);
            // Each WithoutBuffer call builds a new controller over the same entries, so both flows
            // act on the same objects and the same static model.
            WithoutBuffer(controller).FlowFromGxToWorkModel();
            WithoutBuffer(controller).FlowFromWorkToBackup();

            ((Profile.GuiModel)Profile.Collection.GuiModel).SelectedPeriod = 5;
            // The whole collection is written, buffer included. The 5 minutes chosen reach
            // attribute 4 as 300 seconds.
            TestMeter.Write(reader, controller.Collection);

            Assert.Equal(300u, meter.Get(ProfileLn, 4));
        }
    }
}
