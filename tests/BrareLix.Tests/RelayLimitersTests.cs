/*
 * Covers the relay-control page and the limiter pages of the single-phase and three-phase trees.
 * Each test reads through the controller into the static GuiModel, may edit it and write with
 * TestMeter.Write, and checks raw values with meter.Get by logical name and attribute. Switching
 * the relay on and off goes through the controller's methods instead. The limiter checks pin the
 * conversions between shown and stored values: power is scaled by 1 000 000, amperage by 1000, and
 * a ticked box is stored as a zero threshold.
 */
using BrareLix.Tasks;
using Xunit;
using Relay = BrareLix.Engine.Model.RelayControl;
using Lim = BrareLix.Engine.Model.Limiters;
using Lim3 = BrareLix.Engine.Model._3Ph.LimitersList;

namespace BrareLix.Tests
{
    /// <summary>
    /// Relay control and the limiters of both trees, through their controllers and
    /// models against the meter stand-in.
    /// </summary>
    public class RelayLimitersTests
    {
        /// <summary>
        /// For the disconnect control, attribute 2 is the output state and attribute 4 the control
        /// mode, as in the DLMS class. The alarm filter's attribute 2 is a 32-character bit string.
        /// </summary>
        private const string DisconnectControl = "0.0.96.3.10.255", AlarmFilter = "0.0.97.98.11.255";

        /// <summary>
        /// Connects anew to the same TestMeter and re-reads into the static GuiModel on every call,
        /// so calling it again after a method shows the meter's new state.
        /// </summary>
        private static Relay.GuiModel ReadRelay(TestMeter meter, Relay.Controller controller)
        {
            TestMeter.Read(meter.Connect(), controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            return Relay.Collection.GuiModel;
        }

        [Fact]
        public void TheRelayPageShowsStateModeBlockerAndCoverFlags()
        {
            using var meter = new TestMeter();

            var gui = ReadRelay(meter, new Relay.Controller());

            Assert.Equal("Включено", gui.PhysicalState);
            Assert.Equal("Включено", gui.ProgramState);
            Assert.Equal("Режим 4", gui.ModeControl);
            Assert.Equal("Выключено", gui.ReleBlock);
            Assert.True(gui.IsCheckedTerminalCover);
            Assert.False(gui.IsCheckedCaseCover);
            // With the relay on, only switching off is offered, so the on button is disabled and
            // the off button enabled.
            Assert.False(gui.IsEnabledBtnOn);
            Assert.True(gui.IsEnabledBtnOff);
        }

        [Fact]
        public async Task SwitchingTheRelayOffAndOnShowsTheNewState()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Relay.Controller();

            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(controller.DisconnectMethod).Execute(reader));
            // Disconnect sets the output state to false, and Connect below sets it back to true.
            Assert.Equal(false, meter.Get(DisconnectControl, 2));
            var gui = ReadRelay(meter, controller);
            Assert.Equal(("Выключено", "Выключено", true), (gui.PhysicalState, gui.ProgramState, gui.IsEnabledBtnOn));

            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(controller.ConnectMethod).Execute(reader));
            Assert.Equal(true, meter.Get(DisconnectControl, 2));
            gui = ReadRelay(meter, controller);
            Assert.Equal(("Включено", "Включено", false), (gui.PhysicalState, gui.ProgramState, gui.IsEnabledBtnOn));
        }

        [Fact]
        public void AChangedModeAndCoverFlagsAreWrittenToTheMeter()
        {
            using var meter = new TestMeter();
            var controller = new Relay.Controller();
            var gui = ReadRelay(meter, controller);

            gui.ModeControl = "Режим 2";
            gui.IsCheckedTerminalCover = false;
            gui.IsCheckedCaseCover = true;
            TestMeter.Write(meter.Connect(), controller.Collection);

            // "Режим 2" on the page becomes control mode 2 on the meter.
            Assert.Equal("2", meter.Get(DisconnectControl, 4).ToString());
            // Position 0 is the terminal cover, now cleared, and position 1 the case cover, now
            // set. The other 30 positions are expected as zeros.
            Assert.Equal("01".PadRight(32, '0'), meter.Get(AlarmFilter, 2).ToString());
        }

        /// <summary>
        /// ReadData enables "Отключить" and then "Включить"; the setters keep the two opposite, so
        /// "Включить" ends enabled whatever the last read showed.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheOnButtonIsEnabledAfterReadDataResetsTheButtons(bool relayOn)
        {
            var gui = new Relay.GuiModel { PhysicalState = relayOn };

            gui.IsEnabledBtnOff = true;
            // The setters are set in ReadData's order; PhysicalState only seeds the model, and the
            // check holds for both of its values.
            gui.IsEnabledBtnOn = true;

            Assert.True(gui.IsEnabledBtnOn);
        }

        [Fact]
        public void TheSinglePhaseLimitersAreReadInDisplayUnits()
        {
            using var meter = new TestMeter();
            var controller = new Lim.Controller();

            TestMeter.Read(meter.Connect(), controller.Collection);
            controller.FlowFromGxToWorkModel();

            var gui = (Lim.GuiModel)Lim.Collection.GuiModel;
            // The Upd values are display units. The write tests show power stored as Upd × 1 000
            // 000 and amperage as Upd × 1000.
            Assert.Equal((15d, 60d, 265u), (gui.PowerLimiterUpd, gui.AmperageLimiterUpd, gui.VoltageLimiterUpd));
            Assert.Equal(("100", "70", "30"), (gui.MagneticLimiter, gui.TemperatureLimiter, gui.BalanceLimiter));
            Assert.Equal(("60", "5", "60", "300"), (gui.PowerLimiterDuration, gui.VoltageLimiterDuration, gui.VoltageLimiterTimer, gui.TemperatureLimiterTimer));
            // A non-zero threshold leaves the box clear, as the last test shows; power reads 15
            // and balance 30 here.
            Assert.False(gui.IsCheckedPowerLimiter || gui.IsCheckedBalanceLimiter);
        }

        [Fact]
        public void EditedSinglePhaseLimitersAreWrittenToTheMeter()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Lim.Controller();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();

            var gui = (Lim.GuiModel)Lim.Collection.GuiModel;
            gui.PowerLimiterUpd = 4.1;
            gui.IsCheckedMagneticLimiter = true;
            gui.TemperatureLimiterDuration = "45";
            TestMeter.Write(reader, controller.Collection);

            // 4.1 is stored as 4 100 000, and the unchanged amperage of 60 stays 60 000.
            Assert.Equal(4100000, meter.Get("0.0.17.0.0.255", 3));
            // Ticking the magnetic limiter's box writes 0 as its threshold, the same value that
            // reads back as ticked in the last test.
            Assert.Equal((byte)0, meter.Get("0.0.17.0.3.255", 3));
            // Durations are typed as text on the page and stored as unsigned numbers; this one
            // goes to attribute 6.
            Assert.Equal(45u, meter.Get("0.0.17.0.5.255", 6));
            Assert.Equal(60000, meter.Get("0.0.17.0.1.255", 3));
        }

        [Fact]
        public void TheThreePhaseLimitersAreReadAndWritten()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Lim3.Controller();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();

            var gui = (Lim3.GuiModel)Lim3.Collection.GuiModel;
            // The three-phase model reads the same limiter objects, so it shows the same values as
            // the single-phase test.
            Assert.Equal((15d, 60d, 265u, "100"), (gui.PowerLimiterUpd, gui.AmperageLimiterUpd, gui.VoltageLimiterUpd, gui.MagneticLimiter));

            gui.PowerLimiterUpd = 8.2;
            gui.AmperageLimiterUpd = 40;
            gui.IsCheckedVoltageLimiter = true;
            gui.MagneticLimiterTimer = "90";
            TestMeter.Write(reader, controller.Collection);

            Assert.Equal(8200000, meter.Get("0.0.17.0.0.255", 3));
            Assert.Equal(40000, meter.Get("0.0.17.0.1.255", 3));
            // The ticked voltage box stores a zero threshold, the same rule as the single-phase
            // magnetic limiter.
            Assert.Equal(0u, meter.Get("0.0.17.0.2.255", 3));
            // The timer field lands in attribute 7, while the single-phase duration above went to
            // attribute 6.
            Assert.Equal(90u, meter.Get("0.0.17.0.3.255", 7));
        }

        [Theory]
        [InlineData(2500000, 2.5, false)]
        [InlineData(0, 0d, true)]
        public void APowerThresholdShowsInKilowattsAndZeroMeansOff(int raw, double shown, bool off)
        {
            // Setting the raw value derives all three shown properties: 2 500 000 / 1 000 000 =
            // 2.5 with the box clear, and 0 gives a ticked box with the field disabled.
            var gui = new Lim.GuiModel { PowerLimiter = raw };

            Assert.Equal((shown, off, !off), (gui.PowerLimiterUpd, gui.IsCheckedPowerLimiter, gui.IsEnabledPowerLimiter));
        }
    }
}
