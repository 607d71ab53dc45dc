/*
 * Turns a Gurux DLMS activity calendar into editable observable collections of day, week and
 * season helpers, and writes the edited set back. CreateActive copies the active name, the device
 * time and the active tables. CreatePassive copies the passive tables, or seeds one default row
 * per table when the passive name is null. ToGX rebuilds the calendar's passive name and its three
 * passive arrays from the collections on a pool thread, so it needs one of the Create methods to
 * have filled the collections first. The day, schedule and season helpers convert Gurux types into
 * DateTime and string properties.
 */
using BrareLix.Tasks;
using BrareLix.Windows.Tariffs;
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Threading.Tasks;

namespace BrareLix.Models
{
    public class CalendarHelper
    {
        public string CalendarName { get; set; }
        public ObservableCollection<DayTimeTableColorHelper> DayProfileTable { get; set; }
        public ObservableCollection<WeekProfileTableHelper> WeekProfileTable { get; set; }
        public ObservableCollection<SeasonProfileHelper> SeasonProfile { get; set; }

        /// <summary>
        /// Only CreateActive assigns this, so after CreatePassive alone GetTime returns
        /// default(DateTime).
        /// </summary>
        private DateTime Time { get; set; }

        public DateTime GetTime()
        {
            return Time;
        }

        public CalendarHelper() { }
        
        /// <summary>
        /// Each call replaces all three collections, so no rows from an earlier call survive.
        /// </summary>
        public void CreateActive(GXDLMSActivityCalendar calendar)
        {
            CalendarName = calendar.CalendarNameActive;

            DayProfileTable = new ObservableCollection<DayTimeTableColorHelper>();
            WeekProfileTable = new ObservableCollection<WeekProfileTableHelper>();
            SeasonProfile = new ObservableCollection<SeasonProfileHelper>();

            Time = (DateTime)calendar.Time;

            // The time is copied before this check, but the tables are copied only when the active
            // name is non-null; otherwise the collections stay empty and the name is null.
            if (calendar.CalendarNameActive != null)
            {
                foreach (GXDLMSDayProfile day in calendar.DayProfileTableActive)
                {
                    DayProfileTable.Add(new DayTimeTableColorHelper(day));
                }
                foreach (GXDLMSWeekProfile week in calendar.WeekProfileTableActive)
                {
                    WeekProfileTable.Add(new WeekProfileTableHelper(week));
                }
                foreach (GXDLMSSeasonProfile season in calendar.SeasonProfileActive)
                {
                    SeasonProfile.Add(new SeasonProfileHelper(season));
                }
            }
        }

        public void CreatePassive(GXDLMSActivityCalendar calendar)
        {
            // A null passive name gives a starting calendar of one default day (id 1 with a single
            // schedule), one default week and one default season instead of empty tables.
            if (calendar.CalendarNamePassive == null)
            {
                CalendarName = "Calendar Name";
                DayProfileTable = new ObservableCollection<DayTimeTableColorHelper>();
                WeekProfileTable = new ObservableCollection<WeekProfileTableHelper>();
                SeasonProfile = new ObservableCollection<SeasonProfileHelper>();
                DayProfileTable.Add(new DayTimeTableColorHelper(true));
                WeekProfileTable.Add(new WeekProfileTableHelper());
                SeasonProfile.Add(new SeasonProfileHelper());
            }
            else
            {
                CalendarName = calendar.CalendarNamePassive;

                DayProfileTable = new ObservableCollection<DayTimeTableColorHelper>();
                WeekProfileTable = new ObservableCollection<WeekProfileTableHelper>();
                SeasonProfile = new ObservableCollection<SeasonProfileHelper>();

                foreach (GXDLMSDayProfile day in calendar.DayProfileTablePassive)
                {
                    DayProfileTable.Add(new DayTimeTableColorHelper(day));
                }
                foreach (GXDLMSWeekProfile week in calendar.WeekProfileTablePassive)
                {
                    WeekProfileTable.Add(new WeekProfileTableHelper(week));
                }
                foreach (GXDLMSSeasonProfile season in calendar.SeasonProfilePassive)
                {
                    SeasonProfile.Add(new SeasonProfileHelper(season));
                }
            }
        }

        /// <summary>
        /// Only the passive attributes of the calendar object are overwritten. Each array is sized
        /// from its collection's count, so an empty collection becomes a zero-length array.
        /// </summary>
        public async Task ToGX(GXDLMSActivityCalendar calendar)
        {
            await Task.Run(() =>
                {

                    calendar.CalendarNamePassive = CalendarName;

                    //DayProfile table
                    calendar.DayProfileTablePassive = new GXDLMSDayProfile[DayProfileTable.Count];
                    for (int i = 0; i < DayProfileTable.Count; i++)
                    {
                        // One action array is built per day, holding as many entries as that day
                        // has schedules.
                        GXDLMSDayProfileAction[] scheduleHelper = new GXDLMSDayProfileAction[DayProfileTable[i].DaySchedules.Count];
                        for (int j = 0; j < DayProfileTable[i].DaySchedules.Count; j++)
                        {
                            // Every action gets the same fixed script logical name, whatever the
                            // helper's ScriptLogicalName holds. ScriptSelector is narrowed to
                            // UInt16 in an unchecked cast, so 65536 would become 0.
                            scheduleHelper[j] = new GXDLMSDayProfileAction(
                                new GXTime(DayProfileTable[i].DaySchedules[j].StartTime),
                                "0.0.10.0.100.255",
                                (UInt16)DayProfileTable[i].DaySchedules[j].ScriptSelector);
                        }
                        calendar.DayProfileTablePassive[i] = new GXDLMSDayProfile(
                            DayProfileTable[i].DayId, scheduleHelper);
                    }

                    //WeekProfile table
                    calendar.WeekProfileTablePassive = new GXDLMSWeekProfile[WeekProfileTable.Count];
                    for (int i = 0; i < WeekProfileTable.Count; i++)
                    {
                        // The week name and the seven day values are passed through unchanged, in
                        // Monday to Sunday order.
                        calendar.WeekProfileTablePassive[i] = new GXDLMSWeekProfile(
                            WeekProfileTable[i].Name,
                            WeekProfileTable[i].Monday,
                            WeekProfileTable[i].Tuesday,
                            WeekProfileTable[i].Wednesday,
                            WeekProfileTable[i].Thursday,
                            WeekProfileTable[i].Friday,
                            WeekProfileTable[i].Saturday,
                            WeekProfileTable[i].Sunday);
                    }

                    //Season profile
                    calendar.SeasonProfilePassive = new GXDLMSSeasonProfile[SeasonProfile.Count];
                    for (int i = 0; i < SeasonProfile.Count; i++)
                    {
                        // Marking the year as skipped makes the season start a day and month with
                        // no fixed year.
                        calendar.SeasonProfilePassive[i] = new GXDLMSSeasonProfile(
                            SeasonProfile[i].Name,
                            new GXDateTime(SeasonProfile[i].Start) { Skip = Gurux.DLMS.Enums.DateTimeSkips.Year },
                            SeasonProfile[i].WeekName);
                    }
                }
            );
        }
    }

    /// <summary>
    /// Wraps one day profile: its id and an editable list of its schedule entries. The
    /// parameterless constructor leaves DaySchedules null.
    /// </summary>
    public class DayTimeTableColorHelper
    {
        public int DayId { get; set; }
        public ObservableCollection<DayTimeTableTariffHelper> DaySchedules { get; set; }

        public DayTimeTableColorHelper(GXDLMSDayProfile day)
        {
            DayId = day.DayId;
            DaySchedules = new ObservableCollection<DayTimeTableTariffHelper>();
            foreach (GXDLMSDayProfileAction tariff in day.DaySchedules)
            {
                DaySchedules.Add(new DayTimeTableTariffHelper(tariff));
            }
        }

        public DayTimeTableColorHelper() { }
        /// <summary>
        /// The flag's value is never read; any call gives day 1 with one default schedule entry.
        /// </summary>
        public DayTimeTableColorHelper(bool newobj)
        {
            DayId = 1;
            DaySchedules = new ObservableCollection<DayTimeTableTariffHelper>();
            DaySchedules.Add(new DayTimeTableTariffHelper());
        }
    }

    public class DayTimeTableTariffHelper
    {
        public System.DateTime StartTime { get; set; }
        public string ScriptLogicalName { get; set; }
        public int ScriptSelector { get; set; }

        public DayTimeTableTariffHelper(GXDLMSDayProfileAction tariff)
        {
            // The schedule's start time is converted into a full DateTime for editing.
            StartTime = (DateTime)tariff.StartTime;
            ScriptLogicalName = tariff.ScriptLogicalName;
            ScriptSelector = tariff.ScriptSelector;
        }

        /// <summary>
        /// Defaults to a midnight start with script selector 1 and an empty script name.
        /// </summary>
        public DayTimeTableTariffHelper()
        {
            StartTime = new DateTime(2022, 1, 1, 0, 0, 0);
            ScriptSelector = 1;
            ScriptLogicalName = "";
        }
    }

    public class SeasonProfileHelper
    {
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public string WeekName { get; set; }

        public SeasonProfileHelper(GXDLMSSeasonProfile season)
        {
            // Name and week name are byte arrays decoded as ASCII, so any byte above 0x7F becomes
            // '?'.
            Name = Encoding.ASCII.GetString(season.Name);
            Start = season.Start;
            WeekName = Encoding.ASCII.GetString(season.WeekName);
        }
        /// <summary>
        /// Start is left at default(DateTime) here.
        /// </summary>
        public SeasonProfileHelper()
        {
            Name = "DefaultSeason";
            WeekName = "DefaultWeek";
        }
    }
}
