/*
 * Tests the network-quality log and the monthly power-quality profile in the order the pages use.
 * Each test reads a period through the controller, flows it into the static GuiModel, and checks
 * the decoded rows and totals. Reset and capture run through MethodExecute. Attribute 7 of both
 * profiles is then compared on the meter, which shows which profile each method touched. A final
 * theory checks the static decoder that turns a flag word into the names of its set bits.
 */
using BrareLix.Tasks;
using Xunit;
using Log = BrareLix.Engine.Model.NetworkQualityLog;
using Month = BrareLix.Engine.Model.MonthlyPowerQualityMagazine;

namespace BrareLix.Tests
{
    /// <summary>
    /// The network-quality log and the monthly power-quality magazine, through their
    /// controllers and models against the meter stand-in.
    /// </summary>
    public class PowerQualityTests
    {
        /// <summary>
        /// Logical names of the two profiles. Attribute 7 of each, the number of entries in use in
        /// a DLMS profile, is read back as an unsigned count.
        /// </summary>
        private const string QualityLog = "0.0.99.98.9.255", MonthlyProfile = "0.0.99.98.15.255";

        [Fact]
        public void TheQualityLogIsReadForAPeriodWithEachEventNamed()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Log.Controller();

            // The log is read for the last three days up to now. Five rows come back while the
            // page count shows 7 entries.
            TestMeter.Read(reader, controller.Collection, DateTime.Now.AddDays(-3), DateTime.Now);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();

            var gui = (Log.GuiModel)Log.Collection.GuiModel;
            // Each event text is the raw flag value in brackets followed by the names of its set
            // bits; a zero value leaves nothing after the bracket.
            Assert.Equal(["(8) Повышение напряжения более, чем на 10%", "(0) ", "(16) Снижение частоты более, чем на 0,4 Гц",
                "(64) Увеличение частоты более, чем на 0,2 Гц", "(32) Снижение частоты более, чем на 0,2 Гц"],
                gui.DataList.Select(it => it.Event));
            Assert.Equal("61061767", gui.DataList[0].TotalUpTime);
            Assert.Equal("7 из 500", gui.RecordCount);
        }

        [Fact]
        public async Task ResettingTheQualityLogEmptiesItOnTheMeter()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Log.Controller();

            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(controller.ResetMethod).Execute(reader));
            // The widest possible period, so an empty page cannot come from the window missing
            // entries.
            TestMeter.Read(reader, controller.Collection, DateTime.MinValue, DateTime.MaxValue);
            controller.FlowFromGxToWorkModel();

            Assert.Equal(0u, meter.Get(QualityLog, 7));
            Assert.Empty(((Log.GuiModel)Log.Collection.GuiModel).DataList);
        }

        [Fact]
        public void TheMonthlyMagazineIsReadForAPeriodWithItsTwoCounters()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Month.Controller();

            TestMeter.Read(reader, controller.Collection, DateTime.Now.AddDays(-100), DateTime.Now);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();

            var gui = (Month.GuiModel)Month.Collection.GuiModel;
            Assert.Equal(["0", "3600", "600"], gui.DataProfile.Select(it => it.Duration));
            // CountOverEnergy equals the sum of the rows' surge counts here, 0 + 2 + 1 = 3.
            // SumTimeEnergy is checked as 5400, which is not the sum of the shown durations
            // (4200).
            Assert.Equal(["0", "2", "1"], gui.DataProfile.Select(it => it.CountSurge));
            Assert.Equal("3", gui.CountOverEnergy.ToString());
            Assert.Equal("5400", gui.SumTimeEnergy.ToString());
            Assert.Equal("3 из 36", gui.RecordCount);
        }

        [Fact]
        public async Task ResettingTheMonthlyMagazineEmptiesItsOwnProfile()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();

            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(new Month.Controller().ResetMethod).Execute(reader));

            Assert.Equal(0u, meter.Get(MonthlyProfile, 7));
            // The quality log still holds its 7 entries, so the reset reached only the monthly
            // profile.
            Assert.Equal(7u, meter.Get(QualityLog, 7));
        }

        [Fact]
        public async Task CapturingTheMonthlyMagazineAddsARowToItsOwnProfile()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();

            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(new Month.Controller().CaptureMethod).Execute(reader));

            // The monthly profile holds 6 entries after the capture while the log stays at 7.
            Assert.Equal(6u, meter.Get(MonthlyProfile, 7));
            Assert.Equal(7u, meter.Get(QualityLog, 7));
        }

        /// <summary>
        /// Names follow bit order from low to high and are joined by "; ". So 48 = 16 + 32 names
        /// the 0.4 Hz drop before the 0.2 Hz drop, and 0x8008 = 8 + 32768 gives the voltage rise
        /// and then the frequency-threshold text.
        /// </summary>
        [Theory]
        [InlineData(0, "(0) ")]
        [InlineData(1, "(1) Снижение напряжения более, чем на 10%")]
        [InlineData(48, "(48) Снижение частоты более, чем на 0,4 Гц; Снижение частоты более, чем на 0,2 Гц")]
        [InlineData(0x8008, "(32776) Повышение напряжения более, чем на 10%; Увеличение частоты более, чем на заданный порог")]
        public void QualityFlagsAreNamedBitByBit(int flags, string shown)
        {
            Assert.Equal(shown, Log.GuiModel.DecodeEvents(flags, new SPODESObjects().EventQualityLog));
        }
    }
}
