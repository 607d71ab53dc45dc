/*
 * Converts a Gurux activity calendar to and from editable lists of day, week and season helpers.
 * CreateActive or CreatePassive fills a CalendarHelper from one set of the calendar's tables,
 * wrapping each Gurux entry in a helper object. When there is no passive name, CreatePassive
 * instead seeds one default entry per table. ToGX goes the other way: it always writes the name
 * and the three lists into the calendar's passive fields, replacing those arrays outright. The
 * default helpers share identifiers (day id 1 and week name Week1), so a freshly seeded calendar
 * refers to itself consistently.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace BrareLix.Windows.Tariffs
{
    public class CalendarHelper
    {
        public string CalendarName { get; set; }
        public ObservableCollection<DayTimeTableColorHelper> DayProfileTable { get; set; }
        public ObservableCollection<WeekProfileTableHelper> WeekProfileTable { get; set; }
        public ObservableCollection<SeasonProfileHelper> SeasonProfile { get; set; }
        /// <summary>
        /// Set only by CreateActive from the calendar's time; after CreatePassive alone, GetTime
        /// returns DateTime's default value.
        /// </summary>
        private DateTime Time { get; set; }
        public DateTime GetTime()
        {return Time;}
        
        public CalendarHelper(){}

        /// <summary>
        /// Always replaces the three lists, so each call discards earlier edits. If the active name
        /// is null, the lists stay empty and only the name and time are taken.
        /// </summary>
        public void CreateActive(GXDLMSActivityCalendar calendar)
        {
            CalendarName = calendar.CalendarNameActive;
            DayProfileTable = new ObservableCollection<DayTimeTableColorHelper>();
            WeekProfileTable = new ObservableCollection<WeekProfileTableHelper>();
            SeasonProfile = new ObservableCollection<SeasonProfileHelper> ();
            Time = calendar.Time;
            if (calendar.CalendarNameActive != null)
            {
                foreach (GXDLMSDayProfile itemDay in calendar.DayProfileTableActive)
                {
                    DayProfileTable.Add(new DayTimeTableColorHelper(itemDay));
                }
                foreach (GXDLMSWeekProfile itemWeek in calendar.WeekProfileTableActive)
                {
                    WeekProfileTable.Add(new WeekProfileTableHelper(itemWeek));
                }
                foreach (var itemSeason in calendar.SeasonProfileActive)
                {
                    SeasonProfile.Add(new SeasonProfileHelper(itemSeason));
                }
            }
        }
        public void CreatePassive(GXDLMSActivityCalendar calendar)
        {
            // With no passive name, each list gets one default entry, and these link up: every day
            // of Week1 uses day id 1, and Season1 names Week1.
            if(calendar.CalendarNamePassive == null)
            {
                CalendarName = "Calendar Name";
                DayProfileTable = new ObservableCollection<DayTimeTableColorHelper>() { new DayTimeTableColorHelper(true) };
                WeekProfileTable = new ObservableCollection<WeekProfileTableHelper> { new WeekProfileTableHelper() };
                SeasonProfile = new ObservableCollection<SeasonProfileHelper> { new SeasonProfileHelper() };
            }
            else
            {
                CalendarName = calendar.CalendarNamePassive;
                DayProfileTable = new ObservableCollection<DayTimeTableColorHelper>();
                WeekProfileTable = new ObservableCollection<WeekProfileTableHelper>();
                SeasonProfile = new ObservableCollection<SeasonProfileHelper>();
                foreach (GXDLMSDayProfile itemDay in calendar.DayProfileTablePassive)
                {
                    DayProfileTable.Add(new DayTimeTableColorHelper(itemDay));
                }
                foreach (GXDLMSWeekProfile itemWeek in calendar.WeekProfileTablePassive)
                {
                    WeekProfileTable.Add(new WeekProfileTableHelper(itemWeek));
                }
                foreach (var itemSeason in calendar.SeasonProfilePassive)
                {
                    SeasonProfile.Add(new SeasonProfileHelper(itemSeason));
                }
            }
        }
        /// <summary>
        /// Requires all three lists to be non-null, as they are after either Create call; an empty
        /// list writes an empty array.
        /// </summary>
        public void ToGX(GXDLMSActivityCalendar calendar)
        {
            calendar.CalendarNamePassive = CalendarName;
            calendar.DayProfileTablePassive = new GXDLMSDayProfile[DayProfileTable.Count];
            for (int i = 0; i < DayProfileTable.Count; i++)
            {
                var daySchedules = new GXDLMSDayProfileAction[DayProfileTable[i].DaySchedules.Count];
                for (int j = 0; j < DayProfileTable[i].DaySchedules.Count; j++)
                {
                    // Each action uses the fixed script logical name string below, not the
                    // helper's ScriptLogicalName. In an unchecked context the int selector wraps
                    // when cast to ushort, so 65536 becomes 0.
                    daySchedules[j] = new GXDLMSDayProfileAction(
                        new GXTime(DayProfileTable[i].DaySchedules[j].StartTime),
                        "0.0.10.0.100.255",
                        (ushort)DayProfileTable[i].DaySchedules[j].ScriptSelector);
                }
                calendar.DayProfileTablePassive[i] = new GXDLMSDayProfile(
                    DayProfileTable[i].DayId,
                    daySchedules);
            }
            calendar.WeekProfileTablePassive = new GXDLMSWeekProfile[WeekProfileTable.Count];
            for (int i = 0; i < WeekProfileTable.Count; i++)
            {
                calendar.WeekProfileTablePassive[i] = new GXDLMSWeekProfile(
                    WeekProfileTable[i].Name,
                    WeekProfileTable[i].Monday,
                    WeekProfileTable[i].Tuesday,
                    WeekProfileTable[i].Wednesday,
                    WeekProfileTable[i].Thursday,
                    WeekProfileTable[i].Friday,
                    WeekProfileTable[i].Saturday,
                    WeekProfileTable[i].Sunday
                    );
            }
            calendar.SeasonProfilePassive = new GXDLMSSeasonProfile[SeasonProfile.Count];
            for (int i = 0; i < SeasonProfile.Count; i++)
            {
                // Marking the start to skip the year means the year of Start is not carried, only
                // its remaining date and time fields.
                calendar.SeasonProfilePassive[i] = new GXDLMSSeasonProfile(
                    SeasonProfile[i].Name,
                    new GXDateTime(SeasonProfile[i].Start) { Skip = DateTimeSkips.Year },
                    SeasonProfile[i].WeekName
                    );
            }
        }
    }
    public class DayTimeTableColorHelper
    {
        public int DayId { get; set; }
        /// <summary>
        /// Only the bool constructor assigns it, and it assigns an empty Color. Profiles loaded
        /// from the device keep the default as well, and GetDayColor exposes the value read-only.
        /// </summary>
        private System.Drawing.Color Color { get; set; }
        public System.Drawing.Color GetDayColor(){ return Color; }
        public ObservableCollection<DayTimeTableTariffHelper> DaySchedules { get; set; }

        /// <summary>
        /// Copies the day id and wraps each schedule action. The Gurux profile itself is not kept,
        /// so edits reach the calendar only through ToGX.
        /// </summary>
        public DayTimeTableColorHelper(GXDLMSDayProfile day)
        {
            DayId = day.DayId;
            DaySchedules = new ObservableCollection<DayTimeTableTariffHelper>();
            foreach (GXDLMSDayProfileAction item in day.DaySchedules)
            {
                DaySchedules.Add(new DayTimeTableTariffHelper(item));
            }
        }
        public DayTimeTableColorHelper() { }
        public DayTimeTableColorHelper(bool newobj) 
        {
            DayId = 1;
            Color = new Color();
            DaySchedules = new ObservableCollection<DayTimeTableTariffHelper>() { new DayTimeTableTariffHelper() };
        }
    }
    public class DayTimeTableTariffHelper
    {
        public DateTime StartTime { get; set; }
        public string ScriptLogicalName { get; set; }
        public int ScriptSelector { get; set; }
         
        public DayTimeTableTariffHelper(GXDLMSDayProfileAction tariff)
        {
            StartTime = (GXDateTime)tariff.StartTime;
            ScriptLogicalName = tariff.ScriptLogicalName;
            ScriptSelector = tariff.ScriptSelector;
        }
        /// <summary>
        /// Default action: starts at midnight with selector 1 and an empty logical name, which ToGX
        /// replaces with its fixed name.
        /// </summary>
        public DayTimeTableTariffHelper() { StartTime = new DateTime(2022,01,01,00,00,00); ScriptSelector = 1; ScriptLogicalName = ""; }
    }
    public class WeekProfileTableHelper
    {
        public string Name { get; set; }
        public int Monday { get; set;}
        public int Tuesday { get; set;}
        public int Wednesday { get; set;}
        public int Thursday { get; set;}
        public int Friday { get; set;}
        public int Saturday { get; set;}
        public int Sunday { get; set;}

        public WeekProfileTableHelper(GXDLMSWeekProfile week)
        {
            // Names arrive as bytes and are decoded as ASCII, so any byte above 127 becomes '?'.
            Name = Encoding.ASCII.GetString(week.Name);
            Monday = week.Monday;
            Tuesday = week.Tuesday;
            Wednesday = week.Wednesday;
            Thursday = week.Thursday;
            Friday = week.Friday;
            Saturday = week.Saturday;
            Sunday = week.Sunday;
        }
        /// <summary>
        /// The default week maps all seven days to day id 1, which is the id of the default day
        /// profile.
        /// </summary>
        public WeekProfileTableHelper() { Name = "Week1"; Monday = 1; Tuesday = 1;Wednesday = 1;Thursday = 1;Friday = 1;Saturday = 1;Sunday = 1;}
        
    }
    public class SeasonProfileHelper
    {
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public string WeekName { get; set; }
         
        public SeasonProfileHelper(GXDLMSSeasonProfile season)
        {
            // Names are decoded as ASCII, like week names. WeekName holds the name of the week
            // profile that the season uses.
            Name = Encoding.ASCII.GetString(season.Name);
            Start = season.Start;
            WeekName = Encoding.ASCII.GetString(season.WeekName);
        }
        /// <summary>
        /// The default season names Week1, matching the default week profile, and ToGX drops the
        /// year of its start.
        /// </summary>
        public SeasonProfileHelper() { Name = "Season1"; Start = new DateTime(2022, 01, 01, 00, 00, 00); WeekName = "Week1";}
    }
}
