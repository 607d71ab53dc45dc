/*
 * Pins the conversion rules of the engine's page models: ModelExchange.Compare, and the GuiModel
 * and MeterModel pairs that turn meter values into display text and typed text back into meter
 * values. Their properties take one form and return another, so each test writes one form and
 * reads the other. The using aliases shorten the nested model types.
 */
using BrareLix.Engine;
using Gurux.DLMS;
using Gurux.DLMS.Objects.Enums;
using Xunit;
using Relay = BrareLix.Engine.Model.RelayControl;
using Port = BrareLix.Engine.Model.SerialPort;
using Optical = BrareLix.Engine.Model.OpticalPort;
using Gsm = BrareLix.Engine.Model.GsmGprs;
using Clock = BrareLix.Engine.Model.DateTimeCheck;

namespace BrareLix.Tests
{
    public class EngineRulesTests
    {
        /// <summary>
        /// Has a public field and an array property, so the cases can test Compare on nested
        /// members.
        /// </summary>
        public class Row
        {
            public object Value;
            public int[] Items { get; set; }
        }

        /// <summary>
        /// Boxed 5 and 5L differ, so the comparison is type-strict. Arrays differ on any element or
        /// on length, Row objects compare by member contents, and null equals only null.
        /// </summary>
        public static TheoryData<object, object, bool> CompareCases => new()
        {
            { 5, 5, true },
            { 5, 6, false },
            { 5, 5L, false },
            { "a", "a", true },
            { null, null, true },
            { "a", null, false },
            { new[] { 1, 2 }, new[] { 1, 2 }, true },
            { new[] { 1, 2 }, new[] { 1, 3 }, false },
            { new[] { 1, 2 }, new[] { 1 }, false },
            { new Row { Value = "x", Items = [1] }, new Row { Value = "x", Items = [1] }, true },
            { new Row { Value = "x", Items = [1] }, new Row { Value = "x", Items = [2] }, false },
            { new Row { Items = [1] }, new Row { Items = [1] }, true },
        };

        [Theory]
        [MemberData(nameof(CompareCases))]
        public void CompareIsStructuralAndTypeStrict(object a, object b, bool equal)
        {
            Assert.Equal(equal, new ModelExchange().Compare(a, b));
        }

        [Fact]
        public void RelayStatesFromTheMeterShowAsText()
        {
            var gui = new Relay.GuiModel
            {
                ProgramState = ControlState.ReadyForReconnection,
                PhysicalState = true,
                ModeControl = ControlMode.Mode1,
                ReleBlock = 0
            };

            // ReadyForReconnection shows as its label and disables the on button; ReleBlock 0
            // shows as the off label.
            Assert.Equal("Готово к подключению", gui.ProgramState);
            Assert.False(gui.IsEnabledBtnOn);
            Assert.Equal("Включено", gui.PhysicalState);
            Assert.Equal("Режим 1", gui.ModeControl);
            Assert.Equal("Выключено", gui.ReleBlock);
        }

        [Fact]
        public void RelayTextBecomesMeterValues()
        {
            var meter = new Relay.MeterModel
            {
                ProgramState = "Выключено",
                PhysicalState = "Включено",
                ModeControl = "Режим 3"
            };
            // After ProgramState is set from text, assigning ControlState.Connected is expected to
            // leave the value parsed from that text, Disconnected.
            meter.ProgramState = ControlState.Connected;

            Assert.Equal(ControlState.Disconnected, meter.ProgramState);
            Assert.Equal(true, meter.PhysicalState);
            Assert.Equal(ControlMode.Mode3, meter.ModeControl);
        }

        [Theory]
        [InlineData(BaudRate.Baudrate9600, "9600")]
        [InlineData("19200", "19200")]
        [InlineData("14400", "300")]
        public void BaudRatesShowAsTextAndUnknownTextFallsBackTo300(object value, string shown)
        {
            Assert.Equal(shown, new Port.GuiModel { Baudrate = value }.Baudrate);
        }

        [Theory]
        [InlineData("9600", BaudRate.Baudrate9600)]
        [InlineData("115200", BaudRate.Baudrate115200)]
        public void BaudRateTextBecomesTheMeterValue(string text, BaudRate rate)
        {
            Assert.Equal(rate, new Port.MeterModel { Baudrate = text }.Baudrate);
        }

        /// <summary>
        /// A page written before it was read hands its meter model the empty text of an unset
        /// choice; the model keeps it as it is, so the write that carries it is refused.
        /// </summary>
        [Theory]
        [InlineData(typeof(Port.MeterModel), "Baudrate")]
        [InlineData(typeof(Optical.MeterModel), "Baudrate")]
        [InlineData(typeof(Gsm.MeterModel), "Mode")]
        [InlineData(typeof(Relay.MeterModel), "ModeControl")]
        public void UnsetTextIsKeptByTheMeterModels(Type model, string property)
        {
            // Reflection sets and reads the named property, so the empty text is seen to come back
            // unchanged rather than converted.
            var meterModel = Activator.CreateInstance(model);
            model.GetProperty(property).SetValue(meterModel, "");

            Assert.Equal("", model.GetProperty(property).GetValue(meterModel));
        }

        [Fact]
        public void UnsetModemDestinationsGoOutEmpty()
        {
            // Null destinations are expected to go out as empty byte arrays; the getter yields
            // byte[][] holding UTF-8 text.
            var meterModel = new Gsm.MeterModel { DestinationAutoConnect = new[] { "10.10.1.20:4059", null, null, null } };

            Assert.Equal(new[] { "10.10.1.20:4059", "", "", "" },
                ((byte[][])meterModel.DestinationAutoConnect).Select(System.Text.Encoding.UTF8.GetString));
        }

        /// <summary>
        /// The minutes have the opposite sign to the offset: -180 maps to UTC+03:00 (МСК+0), and
        /// 300 maps to UTC-05:00, which is 8 hours behind +03:00.
        /// </summary>
        [Theory]
        [InlineData(-180, "UTC+03:00 (МСК+0)")]
        [InlineData(300, "UTC-05:00 (МСК-8)")]
        public void TimeZoneMinutesAndLabelsMapBothWays(short minutes, string label)
        {
            Assert.Equal(label, new Clock.GuiModel { TimeZone = minutes }.TimeZoneStr);
            Assert.Equal(minutes, new Clock.GuiModel { TimeZoneStr = label }.TimeZone);
        }

        [Fact]
        public void UnknownTimeZoneLabelGivesUtc()
        {
            // A label outside the known list is expected to give an offset of 0.
            Assert.Equal((short)0, new Clock.GuiModel { TimeZoneStr = "UTC+99:00" }.TimeZone);
        }

        [Theory]
        [InlineData("15", 15)]
        [InlineData("40", 1)]
        [InlineData("0", 1)]
        public void BillingDayBecomesTheScheduleDayWithinOneTo31(string typed, int day)
        {
            var gui = new Engine.Model.BillingDatePageModel.GuiModel { Day = typed };

            Assert.Equal(day, gui.Day);
            Assert.Equal(day, ((GXDateTime[])gui.ActionSchedule)[0].Value.Day);
        }

        [Fact]
        public void DisplayModeByteAndCheckboxesFollowEachOther()
        {
            // 5 is binary 101, expected to tick start screen and light and leave auto-scroll
            // clear.
            var gui = new Engine.Model.Display.GuiModel { Jki = (byte)5 };
            Assert.True(gui.IsCheckedStartScreen && gui.IsCheckedjkiLight && !gui.IsCheckedAutoScroll);

            gui.IsCheckedAutoScroll = true;
            // Ticking auto-scroll is expected to give 6 (binary 110), which also clears the lowest
            // bit of 5, so the result is not a plain OR of one flag.
            Assert.Equal(6, gui.Jki);
        }
    }
}
