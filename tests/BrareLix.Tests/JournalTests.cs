/*
 * Drives the event-journal pages against a TestMeter through reflection. A static table pairs each
 * journal's controller with its static GuiModel and its profile's logical name, and helpers read
 * GuiModel properties by name because the tests use no type the models share. Reading a journal
 * means TestMeter.Read over a date window followed by FlowFromGxToWorkModel, after which rows and
 * count are taken from the GuiModel. Reset tests run each controller's ResetMethod, re-read, and
 * check both the meter's profile buffer and the page. Decoder tests skip the meter and feed one
 * raw row to a fresh GuiModel through its Data setter.
 */
using System.Collections;
using BrareLix.Engine;
using BrareLix.Tasks;
using Gurux.DLMS;
using Xunit;
using Access = BrareLix.Engine.Model.Journals.AccessControlJournal;
using Amperage = BrareLix.Engine.Model.Journals.AmperageJournal;
using Communication = BrareLix.Engine.Model.Journals.CommunicationActionsJournal;
using ExitTangent = BrareLix.Engine.Model.Journals.ExitTangentJournal;
using External = BrareLix.Engine.Model.Journals.ExternalInfluenceJournal;
using Power = BrareLix.Engine.Model.ControlPowerJournal;
using Programming = BrareLix.Engine.Model.Journals.ProgrammingJournal;
using Relay = BrareLix.Engine.Model.Journals.LoadRelayBlockerLog;
using SelfDiagnostics = BrareLix.Engine.Model.Journals.SelfDiagnosticsJournal;
using Tangent = BrareLix.Engine.Model.Journals.ReactivePowerJournal;
using TimeChange = BrareLix.Engine.Model.Journals.TimeChangeJournal;
using TurnOnOff = BrareLix.Engine.Model.Journals.TurnOnOffJournal;
using Voltage = BrareLix.Engine.Model.Journals.VoltageJournal;

namespace BrareLix.Tests
{
    /// <summary>
    /// The event journal pages (Windows/Events): read a period, reset, and the row decoders.
    /// </summary>
    public class JournalTests
    {
        /// <summary>Each journal's controller, the GuiModel its page shows, and its profile.</summary>
        private static readonly Dictionary<string, (BaseController Controller, object Gui, string Ln)> Journals = new()
        {
            ["voltage"] = (new Voltage.Controller(), Voltage.Collection.GuiModel, "0.0.99.98.0.255"),
            ["amperage"] = (new Amperage.Controller(), Amperage.Collection.GuiModel, "0.0.99.98.1.255"),
            ["turnOnOff"] = (new TurnOnOff.Controller(), TurnOnOff.Collection.GuiModel, "0.0.99.98.2.255"),
            ["programming"] = (new Programming.Controller(), Programming.Collection.GuiModel, "0.0.99.98.3.255"),
            ["external"] = (new External.Controller(), External.Collection.GuiModel, "0.0.99.98.4.255"),
            ["communication"] = (new Communication.Controller(), Communication.Collection.GuiModel, "0.0.99.98.5.255"),
            ["access"] = (new Access.Controller(), Access.Collection.GuiModel, "0.0.99.98.6.255"),
            ["selfDiagnostics"] = (new SelfDiagnostics.Controller(), SelfDiagnostics.Collection.GuiModel, "0.0.99.98.7.255"),
            ["tangent"] = (new Tangent.Controller(), Tangent.Collection.GuiModel, "0.0.99.98.8.255"),
            ["exitTangent"] = (new ExitTangent.Controller(), ExitTangent.Collection.GuiModel, "0.0.99.98.12.255"),
            ["timeChange"] = (new TimeChange.Controller(), TimeChange.Collection.GuiModel, "0.0.99.98.13.255"),
            ["power"] = (new Power.Controller(), Power.Collection.GuiModel, "0.0.99.98.16.255"),
            ["relay"] = (new Relay.Controller(), Relay.Collection.GuiModel, "0.0.99.98.18.255"),
        };

        /// <summary>
        /// Feeds every key of Journals to the reset theory, so a journal added to the table is
        /// reset-tested too. The read theory lists its cases by hand and leaves exitTangent to its
        /// own test.
        /// </summary>
        public static TheoryData<string> JournalNames => new(Journals.Keys);

        /// <summary>
        /// GetProperty returns null for a misspelt or missing name, and calling GetValue on that
        /// null throws, so a wrong column name fails the test loudly.
        /// </summary>
        private static object Prop(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

        /// <summary>
        /// Expects a DataList property that implements IEnumerable; Cast&lt;object&gt;().ToList()
        /// copies the rows so they can be counted and indexed.
        /// </summary>
        private static List<object> Rows(object gui) => ((IEnumerable)Prop(gui, "DataList")).Cast<object>().ToList();

        /// <summary>What the page reads by default: the last three days up to the end of today.</summary>
        private static void ReadLastThreeDays(DLMSReader reader, BaseController controller)
        {
            // On day D the window runs from D-3 00:00:00.000 to D 23:59:59.999, so all of today is
            // included and nothing of tomorrow.
            TestMeter.Read(reader, controller.Collection, DateTime.Today.AddDays(-3), DateTime.Today.AddDays(1).AddMilliseconds(-1));
            // The checks read the GuiModel, so the values just read into the Gurux objects must be
            // moved into the model before asserting.
            controller.FlowFromGxToWorkModel();
        }

        /// <summary>
        /// count is the page's RecordCount text and need not match the number of rows shown:
        /// amperage shows 6 rows under "8 из 500", while voltage shows 3 under "3 из 1000".
        /// </summary>
        [Theory]
        [InlineData("voltage", 3, "3 из 1000", "Event", "(1) Фаза A - пропадание напряжения")]
        [InlineData("amperage", 6, "8 из 500", "Event", "(17) Превышение тока любой фазы - начало")]
        [InlineData("turnOnOff", 6, "8 из 500", "Event", "(3) Выключение абонента - дистанционное")]
        [InlineData("programming", 3, "6 из 500", "Event", "(7) Изменение суточного профиля ТР")]
        [InlineData("external", 6, "8 из 500", "Event", "(1) Магнитное поле - начало")]
        [InlineData("communication", 6, "8 из 500", "Event", "(2) Установлено соединение")]
        [InlineData("access", 3, "4 из 500", "Event", "(1) Попытка несанкционированного доступа(интерфейс)")]
        [InlineData("selfDiagnostics", 4, "6 из 500", "Event", "(5) Часы реального времени - ошибка")]
        [InlineData("tangent", 4, "6 из 500", "Event", "(1) Превышение установленного порога - начало")]
        [InlineData("timeChange", 2, "4 из 500", "TotalUpTime", "61061767")]
        [InlineData("power", 4, "6 из 500", "Status", "2 Превышение заданного уровня активной мощности на часовом интервале интегрирования в часы пиковых нагрузок")]
        [InlineData("relay", 2, "4 из 500", "BlockRelayStress", "1 - блокировка включена")]
        public void ReadingAPeriodShowsItsRowsWithTheirEventTextAndTheCount(string journal, int shown, string count, string column, string firstRow)
        {
            // The controller and GuiModel are single shared instances, created once with the
            // static table, so every case re-reads before checking rather than trusting what an
            // earlier test left.
            var (controller, gui, _) = Journals[journal];
            using var meter = new TestMeter();

            ReadLastThreeDays(meter.Connect(), controller);

            var rows = Rows(gui);
            Assert.Equal(shown, rows.Count);
            // column is the property checked on the first row. Most journals use Event, while
            // timeChange uses TotalUpTime, power uses Status and relay uses BlockRelayStress.
            Assert.Equal(firstRow, Prop(rows[0], column));
            Assert.Equal(count, Prop(gui, "RecordCount"));
        }

        [Fact]
        public void TheTangentThresholdJournalShowsTheTangentOverAHundredAndTheCoefficient()
        {
            var controller = new ExitTangent.Controller();
            using var meter = new TestMeter();

            ReadLastThreeDays(meter.Connect(), controller);

            // Cast to the concrete ExitTangent model so that its extra properties can be read
            // directly instead of through Prop.
            var gui = (ExitTangent.GuiModel)ExitTangent.Collection.GuiModel;
            Assert.Equal(3, gui.DataList.Count);
            // The expected text is built with double.ToString on the current culture, so the check
            // holds whether the decimal separator is a point or a comma.
            Assert.Equal(0.47.ToString(), gui.DataList[0].ReactivePowerFactor);
            Assert.Equal("4 из 500", gui.RecordCount);
            Assert.Equal(0.4.ToString(), gui.CefReactPower);
        }

        [Theory]
        [MemberData(nameof(JournalNames))]
        public async Task ResetEmptiesTheJournalOnTheMeterAndTheReReadShowsNoRows(string journal)
        {
            var (controller, gui, ln) = Journals[journal];
            using var meter = new TestMeter();
            var reader = meter.Connect();
            // The tuple only holds a BaseController, so ResetMethod is fetched as a public field
            // by reflection. GetField returns null if it is a property or absent, and GetValue
            // then throws.
            var reset = (MethodExecuteInstance)controller.GetType().GetField("ResetMethod").GetValue(controller);

            // The reset must report DlmsTaskError.NONE before the same reader re-reads the same
            // window, so the page then reflects the emptied journal.
            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(reset).Execute(reader));
            ReadLastThreeDays(reader, controller);

            // Checks attribute 2 of the profile on the meter side as an empty GXArray. This way an
            // empty page cannot come merely from a read window that missed every entry.
            Assert.Empty((GXArray)meter.Get(ln, 2));
            Assert.Empty(Rows(gui));
            // Only the prefix is checked, so the number after "из" is left free.
            Assert.StartsWith("0 из ", (string)Prop(gui, "RecordCount"));
        }

        /// <summary>
        /// Each call makes a new GuiModel, so the decoder checks neither depend on nor change the
        /// static models the read tests fill.
        /// </summary>
        private static readonly Dictionary<string, Func<object>> NewGuiModels = new()
        {
            ["voltage"] = () => new Voltage.GuiModel(),
            ["relay"] = () => new Relay.GuiModel(),
            ["communication"] = () => new Communication.GuiModel(),
            ["programming"] = () => new Programming.GuiModel(),
        };

        /// <summary>
        /// Each case gives the journal, one raw row as the model's Data setter takes it, the
        /// property to read on the decoded row, and the expected text.
        /// </summary>
        public static TheoryData<string, object[], string, string> DecoderCases => new()
        {
            // long voltage rows carry U in mV: shown in volts, not cut to whole volts
            { "voltage", ["2026-01-01 00:00:00", 9, 230150, 3, 2, 61061767], "Voltage", 230.15.ToString() },
            // the load relay blocker: 0 is off, any other state on
            { "relay", ["2026-01-01 00:00:00", 0, 61061767], "BlockRelayStress", "0 - блокировка отключена" },
            { "relay", ["2026-01-01 00:00:00", 2, 61061767], "BlockRelayStress", "1 - блокировка включена" },
            // communication ports 9, 18 and 35 are named, others stay bare
            { "communication", ["2026-01-01 00:00:00", 2, 18, 48, 61061767], "Port", "18(RS-485)" },
            { "communication", ["2026-01-01 00:00:00", 2, 7, 48, 61061767], "Port", "7" },
            // programming ports come from their own table
            { "programming", ["2026-01-01 00:00:00", 3, 9, 61061767], "Port", "9 (Opto)" },
        };

        [Theory]
        [MemberData(nameof(DecoderCases))]
        public void DecodersTurnCellsIntoTheShownText(string journal, object[] row, string column, string shown)
        {
            var gui = NewGuiModels[journal]();
            // Assigning Data through reflection, as a one-row array, makes the model decode that
            // row. Rows then reads the decoded entry back from DataList.
            gui.GetType().GetProperty("Data").SetValue(gui, new[] { row });

            // Single fails if the setter produced no row or more than one, so a decoder that drops
            // or splits rows is caught as well.
            Assert.Equal(shown, Prop(Rows(gui).Single(), column));
        }
    }
}
