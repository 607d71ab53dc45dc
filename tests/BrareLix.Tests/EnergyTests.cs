/*
 * Reads the accumulator and energy-profile pages from a TestMeter through their controllers. It
 * flows the objects into each page's static GUI model and checks the shown energy, row counts,
 * record-count text and selected period. Profile reads take a date range relative to now, and the
 * day and month pages have their tariff chosen on the model before the flow. Reset and capture run
 * through MethodExecute on four profiles. The last theory feeds a fixed row to the day and month
 * models to trace how a sum or a single tariff is picked.
 */
using BrareLix.Engine;
using BrareLix.Tasks;
using Xunit;
using Accumulators = BrareLix.Engine.Model.Accumulators;
using EnergySum3Ph = BrareLix.Engine.Model._3Ph.EnergySum3Ph;
using UserProfile = BrareLix.Engine.Model.UserLoadProfile;
using OneHour = BrareLix.Engine.Model.OneHourProfileModel;
using Day = BrareLix.Engine.Model.DayProfile;
using Month = BrareLix.Engine.Model.MonthProfile;

namespace BrareLix.Tests
{
    /// <summary>
    /// Accumulators and energy profiles. The pages' models are static, so the tests of
    /// this class, which run one after another, are the only ones that use them.
    /// </summary>
    public class EnergyTests
    {
        [Fact]
        public void TheSinglePhaseAccumulatorsShowTheMeterEnergyInKWh()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Accumulators.Controller();

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();

            var gui = Accumulators.Collection.GuiModel;
            // Expected text is built with ToString, so it carries the current culture's separator.
            // The raw 18234567, checked in a later test, shows as 18234.567, which is a division
            // by 1000.
            Assert.Equal(33925.923.ToString(), gui.ActiveEnergyImportSum);
            Assert.Equal(18234.567.ToString(), gui.ActiveEnergyImportT1);
            Assert.Equal(1.41.ToString(), gui.ActiveEnergyExportT3);
            Assert.Equal(4645.913.ToString(), gui.ReactiveEnergyImportT1);
            Assert.Equal(22.345.ToString(), gui.ReactiveEnergyExportT1);
        }

        [Fact]
        public void TheThreePhaseAccumulatorsShowPhasesAndTariffsAfterTheSinglePhasePage()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            // The single-phase accumulators are read first on the same connection, as the test's
            // name requires.
            TestMeter.Read(reader, new Accumulators.Controller().Collection);
            var controller = new EnergySum3Ph.Controller();

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();

            var gui = EnergySum3Ph.Collection.GuiModel;
            Assert.Equal(11310.2.ToString(), gui.ActiveEnergyItogPhAImport);
            Assert.Equal(16.987.ToString(), gui.ReactiveEnergyItogPhBExport);
            // These totals are formatted with three decimals rather than plain ToString.
            Assert.Equal(string.Format("{0:0.000}", 33925.923), gui.ActiveEnegryImportSum);
            Assert.Equal(string.Format("{0:0.000}", 18234.567), gui.ActiveEnergyImportT1);
        }

        [Fact]
        public void WritingTheThreePhaseAccumulatorsUneditedSendsNothing()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new EnergySum3Ph.Controller();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();

            // The page's write path: the list written, then the objects shown again on success.
            TestMeter.Write(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();

            // With nothing edited since the backup, the meter keeps the raw 18234567 read earlier,
            // and the re-flowed GUI still shows 18234.567.
            Assert.Equal(18234567, Convert.ToInt32(meter.Get("1.0.1.8.1.255", 2)));
            Assert.Equal(string.Format("{0:0.000}", 18234.567), EnergySum3Ph.Collection.GuiModel.ActiveEnergyImportT1);
        }

        [Fact]
        public void TheUserProfileShowsTheRowsOfThePeriod()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new UserProfile.Controller();

            // Only the last 4 hours are requested, so 6 rows come back while the count text starts
            // with 10.
            TestMeter.Read(reader, controller.Collection, DateTime.Now.AddHours(-4), DateTime.Now);
            controller.FlowFromGxToWorkModel();

            var gui = (UserProfile.GuiModel)UserProfile.Collection.GuiModel;
            Assert.Equal(6, gui.DataProfile.Count);
            Assert.Equal(1.71.ToString(), gui.DataProfile[0].aimport);
            Assert.Equal(0.005.ToString(), gui.DataProfile[0].rexport);
            Assert.Equal("10 из 5760", gui.RecordCount);
            // The capture period is shown in minutes, here 30.
            Assert.Equal(30, gui.SelectedPeriod);
        }

        [Fact]
        public void ChoosingAnIntervalInMinutesWritesSecondsToTheUserProfile()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new UserProfile.Controller();
            // A range is read first so that the flow and the backup hold the profile's values
            // before the period is edited.
            TestMeter.Read(reader, controller.Collection, DateTime.Now.AddHours(-1), DateTime.Now);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();

            ((UserProfile.GuiModel)UserProfile.Collection.GuiModel).SelectedPeriod = 15;
            TestMeter.Write(reader, controller.Collection);

            // The 15 minutes chosen are written as 900 seconds to attribute 4, the capture period.
            Assert.Equal(900, Convert.ToInt32(meter.Get("1.0.99.1.0.255", 4)));
        }

        [Fact]
        public void LoadProfileTwoShowsTheRowsOfThePeriod()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new OneHour.Controller();

            // A 7-hour range returns 6 rows, and the period shows as 60 minutes.
            TestMeter.Read(reader, controller.Collection, DateTime.Now.AddHours(-7), DateTime.Now);
            controller.FlowFromGxToWorkModel();

            var gui = (OneHour.GuiModel)OneHour.Collection.GuiModel;
            Assert.Equal(6, gui.DataProfile.Count);
            Assert.Equal(3.42.ToString(), gui.DataProfile[0].aimport);
            Assert.Equal("10 из 2880", gui.RecordCount);
            Assert.Equal(60, gui.SelectedPeriod);
        }

        [Fact]
        public void TheDayProfileShowsTheChosenTariff()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Day.Controller();
            var gui = (Day.GuiModel)Day.Collection.GuiModel;
            // The tariff is chosen before the read and flow, so the rows shown already use that
            // tariff.
            gui.SelectedTariffType = "Тариф 1";

            // Going 3.5 days back yields 3 rows.
            TestMeter.Read(reader, controller.Collection, DateTime.Now.AddDays(-3.5), DateTime.Now);
            controller.FlowFromGxToWorkModel();

            Assert.Equal(3, gui.DataProfile.Count);
            Assert.Equal(18162.567.ToString(), gui.DataProfile[0].aimport);
            Assert.Equal(22.255.ToString(), gui.DataProfile[0].rexport);
            Assert.Equal("123", gui.Entries);
            Assert.Equal("10 из 123", gui.RecordCount);
        }

        [Fact]
        public void TheMonthProfileShowsTheChosenTariff()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Month.Controller();
            var gui = (Month.GuiModel)Month.Collection.GuiModel;
            gui.SelectedTariffType = "Суммарная энергия";

            // Going 100 days back yields 3 rows, built from the total energy because that is the
            // choice set above.
            TestMeter.Read(reader, controller.Collection, DateTime.Now.AddDays(-100), DateTime.Now);
            controller.FlowFromGxToWorkModel();

            Assert.Equal(3, gui.DataProfile.Count);
            Assert.Equal(28465.923.ToString(), gui.DataProfile[0].aimport);
            Assert.Equal("7 из 36", gui.RecordCount);
        }

        /// <summary>
        /// Each case pairs a profile's reset and capture method instances, each taken from its own
        /// controller, with the logical name whose attribute 7 is checked.
        /// </summary>
        public static TheoryData<MethodExecuteInstance, MethodExecuteInstance, string> ProfileMethods => new()
        {
            { new UserProfile.Controller().ResetMethod, new UserProfile.Controller().CaptureMethod, "1.0.99.1.0.255" },
            { new OneHour.Controller().ResetMethod, new OneHour.Controller().CaptureMethod, "1.0.99.2.0.255" },
            { new Day.Controller().ResetMethod, new Day.Controller().CaptureMethod, "1.0.98.2.0.255" },
            { new Month.Controller().ResetMethod, new Month.Controller().CaptureMethod, "1.0.98.1.0.255" },
        };

        [Theory]
        [MemberData(nameof(ProfileMethods))]
        public async Task ResetEmptiesTheProfileAndCaptureAddsARow(MethodExecuteInstance reset, MethodExecuteInstance capture, string ln)
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();

            // Reset runs first, so the capture's effect shows as exactly 0 to 1 entry.
            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(reset).Execute(reader));
            Assert.Equal(0, Convert.ToInt32(meter.Get(ln, 7)));

            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(capture).Execute(reader));
            Assert.Equal(1, Convert.ToInt32(meter.Get(ln, 7)));
        }

        /// <summary>
        /// The single row holds a date, then four groups of five values, each a total followed by
        /// four tariffs: 100 with 1 to 4, 200 with 5 to 8, 300 with 9 to 12, and 400 with 13 to 16.
        /// </summary>
        private static readonly object[][] Rows =
        [
            [DateTime.Today, 100, 1, 2, 3, 4, 200, 5, 6, 7, 8, 300, 9, 10, 11, 12, 400, 13, 14, 15, 16],
        ];

        [Theory]
        [InlineData("Суммарная энергия", 0.1, 0.4)]
        [InlineData("Тариф 1", 0.001, 0.013)]
        [InlineData("Тариф 4", 0.004, 0.016)]
        public void AProfileRowShowsTheSumOrOneTariffOfEachEnergy(string tariff, double aimport, double rexport)
        {
            // Object initializers assign in order, so the tariff is set before the rows.
            var day = new Day.GuiModel { SelectedTariffType = tariff, Data = Rows };
            var month = new Month.GuiModel { SelectedTariffType = tariff, Data = Rows };

            // Each shown value is one column divided by 1000, taken from the first group for
            // aimport and the last group for rexport. The total gives 100 → 0.1 and 400 → 0.4,
            // tariff 1 gives 1 → 0.001 and 13 → 0.013, and tariff 4 gives 4 → 0.004 and 16 →
            // 0.016.
            Assert.Equal(aimport.ToString(), day.DataProfile[0].aimport);
            Assert.Equal(rexport.ToString(), day.DataProfile[0].rexport);
            Assert.Equal(aimport.ToString(), month.DataProfile[0].aimport);
            Assert.Equal(rexport.ToString(), month.DataProfile[0].rexport);
        }
    }
}
