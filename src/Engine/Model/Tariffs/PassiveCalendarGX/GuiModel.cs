using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using Gurux.DLMS;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.Tariffs.PassiveCalendarGX;

/// <summary>
/// Модель графического интерфейса пассивного календаря. Unpacks the Gurux day, week and season
/// arrays into the rows the page edits and writes (twin of ActiveCalendarGX.GuiModel).
/// </summary>
public class GuiModel : Model
{
    public class DayItem
    {
        public int Id { get; set; }
    }

    public class DayTariffItem
    {
        public int ScriptSelector { get; set; }
        public DateTime TariffStartDateTime { get; set; }
    }

    public class WeekItem
    {
        public string WeekName { get; set; }
        public int Mon { get; set; }
        public int Tue { get; set; }
        public int Wed { get; set; }
        public int Thu { get; set; }
        public int Fri { get; set; }
        public int Sat { get; set; }
        public int Sun { get; set; }
    }

    /// <summary>
    /// StartDateTime notifies, so a start the page moves back into order is shown again.
    /// </summary>
    public class SeasonProfileItem : INotifyPropertyChanged
    {
        private DateTime _startDateTime;
        public string SeasonName { get; set; }
        public DateTime StartDateTime
        {
            get => _startDateTime;
            set
            {
                _startDateTime = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StartDateTime)));
            }
        }
        public string SelectedWeeklyName { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// DayProfileList and DayProfileTariffsList are parallel: entry i of the second holds the
    /// schedule of day i of the first. DayTariffsShow shows the rows of the selected day.
    /// </summary>
    private List<DayItem> _daysProfile = new List<DayItem>();
    public List<DayItem> DayProfileList
    {
        get => _daysProfile;
        set { _daysProfile = value; OnPropertyChanged(nameof(DayProfileList)); }
    }

    private List<List<DayTariffItem>> _dayProfileTariffs = new List<List<DayTariffItem>>();
    public List<List<DayTariffItem>> DayProfileTariffsList
    {
        get => _dayProfileTariffs;
        set { _dayProfileTariffs = value; OnPropertyChanged(nameof(DayProfileTariffsList)); }
    }

    private ObservableCollection<DayTariffItem> _dayTariffsShow = new ObservableCollection<DayTariffItem>();
    public ObservableCollection<DayTariffItem> DayTariffsShow
    {
        get => _dayTariffsShow;
        set { _dayTariffsShow = value; OnPropertyChanged(nameof(DayTariffsShow)); }
    }

    private List<WeekItem> _weeksProfile = new List<WeekItem>();
    public List<WeekItem> WeeksProfileList
    {
        get => _weeksProfile;
        set { _weeksProfile = value; OnPropertyChanged(nameof(WeeksProfileList)); }
    }

    private List<SeasonProfileItem> _seasonsProfile = new List<SeasonProfileItem>();
    public List<SeasonProfileItem> SeasonsProfileList
    {
        get => _seasonsProfile;
        set { _seasonsProfile = value; OnPropertyChanged(nameof(SeasonsProfileList)); }
    }

    /// <summary>
    /// Choosing a day shows its tariffs; the rows are the day's own, so edits reach the write.
    /// </summary>
    private DayItem _selectedDay;
    public DayItem SelectedDay
    {
        get => _selectedDay;
        set
        {
            _selectedDay = value;
            OnPropertyChanged(nameof(SelectedDay));
            var idx = DayProfileList.IndexOf(value);
            if (idx < 0 || idx >= DayProfileTariffsList.Count) return;
            DayTariffsShow = new ObservableCollection<DayTariffItem>(DayProfileTariffsList[idx]);
        }
    }

    /// <summary>
    /// Профили дня
    /// </summary>
    public override object PassiveDayProfile
    {
        get => base.PassiveDayProfile;
        set
        {
            if (value is GXDLMSDayProfile[] days)
            {
                DayProfileList = days.Select(day => new DayItem { Id = day.DayId }).ToList();
                DayProfileTariffsList = days.Select(day => (day.DaySchedules ?? []).Select(action => new DayTariffItem
                {
                    ScriptSelector = action.ScriptSelector,
                    TariffStartDateTime = action.StartTime
                }).ToList()).ToList();
                // Shows the first day's tariffs; an empty table shows none.
                DayTariffsShow = new ObservableCollection<DayTariffItem>(DayProfileTariffsList.FirstOrDefault() ?? []);
            }
            base.PassiveDayProfile = value;
        }
    }

    /// <summary>
    /// Профили недели
    /// </summary>
    public override object PassiveWeekProfile
    {
        get => base.PassiveWeekProfile;
        set
        {
            if (value is GXDLMSWeekProfile[] weeks)
            {
                WeeksProfileList = weeks.Select(week => new WeekItem
                {
                    WeekName = Encoding.ASCII.GetString(week.Name),
                    Mon = week.Monday,
                    Tue = week.Tuesday,
                    Wed = week.Wednesday,
                    Thu = week.Thursday,
                    Fri = week.Friday,
                    Sat = week.Saturday,
                    Sun = week.Sunday
                }).ToList();
            }
            base.PassiveWeekProfile = value;
        }
    }

    /// <summary>
    /// Сезонный профиль
    /// </summary>
    public override object PassiveSeasonProfile
    {
        get => base.PassiveSeasonProfile;
        set
        {
            if (value is GXDLMSSeasonProfile[] seasons)
            {
                SeasonsProfileList = seasons.Select(season => new SeasonProfileItem
                {
                    SeasonName = Encoding.ASCII.GetString(season.Name),
                    StartDateTime = season.Start,
                    SelectedWeeklyName = Encoding.ASCII.GetString(season.WeekName)
                }).ToList();
            }
            base.PassiveSeasonProfile = value;
        }
    }
}
