/*
 * Exercises the tariff pages without WPF. ReadActive and ReadPassive repeat the pages' reads,
 * WritePassive rebuilds the passive activity-calendar tables from the GuiModel and writes them,
 * and HeldPassive decodes what the meter then holds for the checks. Tests edit the static
 * GuiModels directly or through their Add and Remove commands, and those that inspect a shared
 * model read it first from a fresh TestMeter. Activation is a method call whose effect shows when
 * the active calendar is read again. Special days follow the same read, edit and write pattern
 * with a hand-built row list.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model.Tariffs.SpecialDays;
using BrareLix.Tasks;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using System.Text;
using Xunit;
using Active = BrareLix.Engine.Model.Tariffs.ActiveCalendarGX;
using Passive = BrareLix.Engine.Model.Tariffs.PassiveCalendarGX;
using Objects = BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Tests
{
    /// <summary>
    /// Active and passive calendar, activation and special days. The GuiModels are static, so the
    /// tests of this class share them and run one after another.
    /// </summary>
    public class TariffTests
    {
        /// <summary>
        /// Logical names on the meter side. HeldPassive and the special-days test read them back
        /// attribute by attribute.
        /// </summary>
        private const string Calendar = "0.0.13.0.0.255", SpecialDays = "0.0.11.0.0.255";

        /// <summary>
        /// Cast from the static Collection.GuiModel on each access, so a test sees whatever the
        /// last read or edit left there.
        /// </summary>
        private static Active.GuiModel ActiveGui => (Active.GuiModel)Active.Collection.GuiModel;
        private static Passive.GuiModel PassiveGui => (Passive.GuiModel)Passive.Collection.GuiModel;

        /// <summary>
        /// Reads the active calendar as the page does. The day-profile setter rebuilds its lists on the
        /// WPF dispatcher (followed by reading), so that one entry is read but not shown here.
        /// </summary>
        private static void ReadActive(DLMSReader reader)
        {
            var controller = new Active.Controller();
            TestMeter.Read(reader, controller.Collection);
            // Drops the active day-profile entry by matching both its attribute number and its
            // object, so a same-numbered attribute of another object is kept.
            controller.Collection = controller.Collection.Where(it => it.GuruxValue.attribute != Objects.ActiveDayProfile.attribute
                || it.GuruxValue.guruxObject != Objects.ActiveDayProfile.obj).ToList();
            controller.FlowFromGxToWorkModel();
        }

        private static Passive.Controller ReadPassive(DLMSReader reader)
        {
            var controller = new Passive.Controller();
            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            return controller;
        }

        /// <summary>
        /// What WriteData builds into driver.SObjects.calendar and sends with driver.Write, in its
        /// order 6, 8, 7, 9 (the page itself needs WPF).
        /// </summary>
        private static void WritePassive(DLMSReader reader, Passive.GuiModel gui)
        {
            var calendar = new SPODESObjects().calendar;
            calendar.CalendarNamePassive = gui.CalendarName as string;
            // Day profiles and tariff rows are paired by index, DayProfileTariffsList[i] with
            // DayProfileList[i], so both lists must keep the same length and order. Each action
            // runs script 0.0.10.0.100.255 with the row's selector, and its start skips the date
            // so only the time of day is sent.
            calendar.DayProfileTablePassive = gui.DayProfileList.Select((day, i) => new GXDLMSDayProfile(day.Id,
                gui.DayProfileTariffsList[i].Select(it => new GXDLMSDayProfileAction
                {
                    ScriptLogicalName = "0.0.10.0.100.255",
                    StartTime = new GXTime(it.TariffStartDateTime) { Skip = DateTimeSkips.Date },
                    ScriptSelector = Convert.ToUInt16(it.ScriptSelector)
                }).ToArray())).ToArray();
            calendar.WeekProfileTablePassive = gui.WeeksProfileList
                .Select(it => new GXDLMSWeekProfile(it.WeekName, it.Mon, it.Tue, it.Wed, it.Thu, it.Fri, it.Sat, it.Sun)).ToArray();
            // Season starts skip the year, so a season starts on its month and day every year; the
            // edit test checks that the Year skip is kept after writing.
            calendar.SeasonProfilePassive = gui.SeasonsProfileList.Select(it => new GXDLMSSeasonProfile(it.SeasonName,
                new GXDateTime(it.StartDateTime) { Skip = DateTimeSkips.Year }, it.SelectedWeeklyName)).ToArray();
            // In the activity-calendar class, 6 is the passive name, 8 the week table, 7 the
            // seasons and 9 the day table, written in that order.
            foreach (var attribute in new[] { 6, 8, 7, 9 })
            {
                reader.Write(calendar, attribute, 1);
            }
        }

        /// <summary>The passive calendar the meter stand-in holds.</summary>
        private static GXDLMSActivityCalendar HeldPassive(TestMeter meter)
        {
            // SetWireValue turns the raw values held for attributes 6 to 9 into typed passive
            // tables the checks can index.
            var held = new GXDLMSActivityCalendar();
            foreach (var attribute in new[] { 6, 7, 8, 9 })
            {
                held.SetWireValue(attribute, meter.Get(Calendar, attribute));
            }
            return held;
        }

        /// <summary>
        /// Renders tariff rows as "HH:mm=selector" joined by spaces, such as "00:00=2 07:00=1
        /// 23:00=2", so a whole day compares as one string.
        /// </summary>
        private static string Shown(IEnumerable<Passive.GuiModel.DayTariffItem> tariffs) =>
            string.Join(" ", tariffs.Select(it => $"{it.TariffStartDateTime:HH:mm}={it.ScriptSelector}"));

        [Fact]
        public void TheActiveCalendarIsReadAndShown()
        {
            using var meter = new TestMeter();

            ReadActive(meter.Connect());

            Assert.Equal("ThreeZone", ActiveGui.CalendarName);
            Assert.Equal(["Winter", "Summer", "Autumn"], ActiveGui.SeasonsProfileList.Select(it => it.SeasonName));
            Assert.Equal((4, 1, "Workweek"), (ActiveGui.SeasonsProfileList[1].StartDateTime.Month,
                ActiveGui.SeasonsProfileList[1].StartDateTime.Day, ActiveGui.SeasonsProfileList[1].SelectedWeeklyName));
            var week = Assert.Single(ActiveGui.WeeksProfileList);
            Assert.Equal(("Workweek", 1, 2), (week.WeekName, week.Mon, week.Sun));
            Assert.Equal("1", ActiveGui.CurrentActiveTariffNumber);
            Assert.Equal("1", ActiveGui.EmergencyTariffNumber);
            Assert.Equal(new DateTime(2027, 1, 1), ActiveGui.ActiveteTime);
        }

        [Fact]
        public void ThePassiveCalendarIsReadIntoRowsAndTheChosenDayShowsItsTariffs()
        {
            using var meter = new TestMeter();

            ReadPassive(meter.Connect());

            Assert.Equal("TwoZone", PassiveGui.CalendarName);
            Assert.Equal([1, 2], PassiveGui.DayProfileList.Select(it => it.Id));
            // Before any selection the first day's tariffs are shown; choosing the second day
            // switches to its single row.
            Assert.Equal("00:00=2 07:00=1 23:00=2", Shown(PassiveGui.DayTariffsShow));
            PassiveGui.SelectedDay = PassiveGui.DayProfileList[1];
            Assert.Equal("00:00=2", Shown(PassiveGui.DayTariffsShow));
            var week = Assert.Single(PassiveGui.WeeksProfileList);
            Assert.Equal(("Week1", 1, 2), (week.WeekName, week.Mon, week.Sat));
            var season = Assert.Single(PassiveGui.SeasonsProfileList);
            Assert.Equal(("Year", 1, 1, "Week1"), (season.SeasonName, season.StartDateTime.Month, season.StartDateTime.Day, season.SelectedWeeklyName));
        }

        [Fact]
        public void AnEditedPassiveCalendarIsWrittenAndSeasonStartsKeepTheirDate()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            ReadPassive(reader);
            var gui = PassiveGui;

            gui.CalendarName = "Edited";
            gui.SelectedDay = gui.DayProfileList[0];
            // Row 1 of day 1 is its 07:00 row. Editing it in the shown list must reach
            // DayProfileTariffsList, since WritePassive builds from that list.
            gui.DayTariffsShow[1].TariffStartDateTime = new DateTime(2000, 1, 1, 8, 30, 0);
            gui.WeeksProfileList[0].Sat = 1;
            gui.SeasonsProfileList[0].StartDateTime = new DateTime(2000, 3, 15);

            WritePassive(reader, gui);

            var held = HeldPassive(meter);
            Assert.Equal("Edited", held.CalendarNamePassive);
            // StartTime casts to DateTime, and only its time of day, 08:30, is compared.
            Assert.Equal(new TimeSpan(8, 30, 0), ((DateTime)held.DayProfileTablePassive[0].DaySchedules[1].StartTime).TimeOfDay);
            Assert.Equal(1, held.WeekProfileTablePassive[0].Saturday);
            var start = held.SeasonProfilePassive[0].Start;
            Assert.Equal((3, 15), (start.Value.Month, start.Value.Day));
            Assert.True(start.Skip.HasFlag(DateTimeSkips.Year));
        }

        [Fact]
        public void PassiveCalendarEntriesAddedAndRemovedByTheButtonsAreWritten()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            ReadPassive(reader);
            var gui = PassiveGui;

            gui.AddDayCommand.Execute(null);
            gui.AddTariffCommand.Execute(null);
            gui.AddWeekCommand.Execute(null);
            gui.AddSeasonCommand.Execute(null);
            // After AddDay the new day 3 is the one shown, starting with 00:00=1, and AddTariff
            // appended 00:30=1.
            Assert.Equal("00:00=1 00:30=1", Shown(gui.DayTariffsShow));
            gui.SelectedDay = gui.DayProfileList[0];
            gui.SelectedTariff = gui.DayTariffsShow[1];
            // Removing row 1 of day 1 (07:00=1) leaves "00:00=2 23:00=2", as checked below.
            gui.RemoveTariffCommand.Execute(null);

            WritePassive(reader, gui);

            var held = HeldPassive(meter);
            Assert.Equal(["1: 00:00=2 23:00=2", "2: 00:00=2", "3: 00:00=1 00:30=1"], held.DayProfileTablePassive.Select(day =>
                $"{day.DayId}: " + string.Join(" ", day.DaySchedules.Select(it => $"{(DateTime)it.StartTime:HH:mm}={it.ScriptSelector}"))));
            // The added Week2 has day 3 on Monday and Sunday, and the added Season1 starts on 1
            // February with Week2. Names come back as ASCII bytes.
            Assert.Equal(("Week2", 3, 3), (Encoding.ASCII.GetString(held.WeekProfileTablePassive[1].Name), held.WeekProfileTablePassive[1].Monday, held.WeekProfileTablePassive[1].Sunday));
            var season = held.SeasonProfilePassive[1];
            Assert.Equal(("Season1", 2, 1, "Week2"), (Encoding.ASCII.GetString(season.Name), season.Start.Value.Month, season.Start.Value.Day, Encoding.ASCII.GetString(season.WeekName)));
        }

        [Fact]
        public async Task AnActivatedPassiveCalendarBecomesTheActiveOne()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();

            // No edit is made: the passive calendar as the meter holds it (TwoZone) becomes
            // active, which ReadActive then shows.
            Assert.Equal(DlmsTaskError.NONE, await new MethodExecute(new Passive.Controller().ActivatePassiveCalendarMethod).Execute(reader));

            ReadActive(reader);
            Assert.Equal("TwoZone", ActiveGui.CalendarName);
            Assert.Equal("Year", Assert.Single(ActiveGui.SeasonsProfileList).SeasonName);
            Assert.Equal("Week1", Assert.Single(ActiveGui.WeeksProfileList).WeekName);
        }

        [Fact]
        public void SpecialDaysAreReadAddedRemovedAndWrittenToTheirTable()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            // Controller, GuiModel and Collection here are the special-days types brought in by
            // the using of the SpecialDays namespace.
            var controller = new Controller();
            TestMeter.Read(reader, controller.Collection);
            var gui = (GuiModel)Collection.GuiModel;
            // GuiModel.SpecialDaysTable makes the rows on the WPF dispatcher (followed by reading);
            // here they are made as it makes them.
            var read = (GXDLMSSpecialDay[])Objects.SpecialDaysTable.obj.GetValues()[Objects.SpecialDaysTable.attribute - 1];
            gui.Collection = new(read.Select(it => new SpecialDay { Date = it.Date, Skip = it.Date.Skip, DayId = it.DayId, Index = it.Index }));

            // Add appends a row whose index is one above the highest read index and whose date is
            // one day after the latest read date, as the checks below expect.
            gui.AddCommand.Execute(null);
            var added = gui.Collection.Last();
            gui.SelectedDay = gui.Collection[0];
            gui.RemoveCommand.Execute(null);
            // DayId is set after the removal, on the row object that stays in Collection.
            added.DayId = 1;

            // What WriteData sends with driver.Write.
            var table = new GXDLMSSpecialDaysTable { LogicalName = Objects.SpecialDaysTable.obj.LogicalName };
            // The as-cast gives null if SpecialDaysTable is not an array of GXDLMSSpecialDay.
            table.Entries = gui.SpecialDaysTable as GXDLMSSpecialDay[];
            reader.Write(table, 2, 1);

            var held = new GXDLMSSpecialDaysTable();
            held.SetWireValue(2, meter.Get(SpecialDays, 2));
            // Every read index except the first remains, followed by max + 1. For read indices 0,
            // 1 and 2 this would be 1, 2 and 3.
            Assert.Equal(read.Skip(1).Select(it => (int)it.Index).Append(read.Max(it => it.Index) + 1), held.Entries.Select(it => (int)it.Index));
            Assert.Equal(1, held.Entries.Last().DayId);
            Assert.Equal(read.Max(it => (DateTime)it.Date).AddDays(1), (DateTime)held.Entries.Last().Date);
            // The holidays stay yearly; the dated day (31.12.2026) and the added one keep their year.
            Assert.Equal(Enumerable.Repeat(true, 8).Concat([false, false]), held.Entries.Select(it => it.Date.Skip.HasFlag(DateTimeSkips.Year)));
            // Entries[^2] is the dated day kept from the read table, the one just before the added
            // entry.
            Assert.Equal(2026, held.Entries[^2].Date.Value.Year);
        }

        [Fact]
        public void AnEmptyPassiveDayTableShowsNoTariffs()
        {
            // Setting an empty day table must leave both the day list and the shown tariffs empty.
            var gui = new Passive.GuiModel { PassiveDayProfile = Array.Empty<GXDLMSDayProfile>() };

            Assert.Empty(gui.DayProfileList);
            Assert.Empty(gui.DayTariffsShow);
        }
    }
}
