using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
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

    public ICommand AddDayCommand { get; set; }
    public ICommand RemoveDayCommand { get; set; }
    public ICommand AddTariffCommand { get; set; }
    public ICommand RemoveTariffCommand { get; set; }
    public ICommand AddWeekCommand { get; set; }
    public ICommand RemoveWeekCommand { get; set; }
    public ICommand AddSeasonCommand { get; set; }
    public ICommand RemoveSeasonCommand { get; set; }

    public DayTariffItem SelectedTariff { get; set; }
    public WeekItem SelectedWeek { get; set; }
    public SeasonProfileItem SelectedSeason { get; set; }

    public GuiModel()
    {
        AddDayCommand = new RelayCommand(AddDayMethod);
        RemoveDayCommand = new RelayCommand(RemoveDayMethod);
        AddTariffCommand = new RelayCommand(AddTariffMethod);
        RemoveTariffCommand = new RelayCommand(RemoveTariffMethod);
        AddWeekCommand = new RelayCommand(AddWeekMethod);
        RemoveWeekCommand = new RelayCommand(RemoveWeekMethod);
        AddSeasonCommand = new RelayCommand(AddSeasonMethod);
        RemoveSeasonCommand = new RelayCommand(RemoveSeasonMethod);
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

    /// <summary>
    /// A new day takes the next id and one switch time at 00:00, and is chosen so its tariffs are
    /// shown. The lists are replaced rather than changed, so the grids show the change.
    /// </summary>
    void AddDayMethod()
    {
        var day = new DayItem { Id = DayProfileList.Select(it => it.Id).DefaultIfEmpty().Max() + 1 };
        DayProfileTariffsList.Add(new List<DayTariffItem> { new DayTariffItem { ScriptSelector = 1, TariffStartDateTime = DateTime.Today } });
        DayProfileList = DayProfileList.Append(day).ToList();
        SelectedDay = day;
    }

    /// <summary>
    /// Removes the chosen day with its switch times; the first day's tariffs are shown again, as
    /// after a read.
    /// </summary>
    void RemoveDayMethod()
    {
        var idx = DayProfileList.IndexOf(SelectedDay);
        if (idx < 0) return;
        DayProfileTariffsList.RemoveAt(idx);
        DayProfileList = DayProfileList.Where(it => it != SelectedDay).ToList();
        DayTariffsShow = new ObservableCollection<DayTariffItem>(DayProfileTariffsList.FirstOrDefault() ?? []);
    }

    /// <summary>
    /// Adds to the shown day (the chosen one, else the first, as after a read) a switch time 30
    /// minutes after its last one with the same tariff.
    /// </summary>
    void AddTariffMethod()
    {
        var idx = Math.Max(DayProfileList.IndexOf(SelectedDay), 0);
        if (idx >= DayProfileTariffsList.Count) return;
        var last = DayProfileTariffsList[idx].LastOrDefault();
        var tariff = new DayTariffItem { ScriptSelector = last?.ScriptSelector ?? 1, TariffStartDateTime = last?.TariffStartDateTime.AddMinutes(30) ?? DateTime.Today };
        DayProfileTariffsList[idx].Add(tariff);
        DayTariffsShow.Add(tariff);
    }

    /// <summary>
    /// The shown rows are the day's own, so the chosen row is removed from its day and from the
    /// shown list.
    /// </summary>
    void RemoveTariffMethod()
    {
        DayProfileTariffsList.ForEach(tariffs => tariffs.Remove(SelectedTariff));
        DayTariffsShow.Remove(SelectedTariff);
    }

    /// <summary>
    /// A new week takes the first free name WeekN and the last day profile on every day.
    /// </summary>
    void AddWeekMethod()
    {
        var day = DayProfileList.LastOrDefault()?.Id ?? 1;
        var name = Enumerable.Range(1, WeeksProfileList.Count + 1).Select(n => $"Week{n}").First(n => WeeksProfileList.All(it => it.WeekName != n));
        WeeksProfileList = WeeksProfileList.Append(new WeekItem { WeekName = name, Mon = day, Tue = day, Wed = day, Thu = day, Fri = day, Sat = day, Sun = day }).ToList();
    }

    void RemoveWeekMethod()
    {
        WeeksProfileList = WeeksProfileList.Where(it => it != SelectedWeek).ToList();
    }

    /// <summary>
    /// A new season takes the first free name SeasonN, starts a month after the last one (as the
    /// page moves a start that is out of order) and runs the last week.
    /// </summary>
    void AddSeasonMethod()
    {
        var last = SeasonsProfileList.LastOrDefault();
        var name = Enumerable.Range(1, SeasonsProfileList.Count + 1).Select(n => $"Season{n}").First(n => SeasonsProfileList.All(it => it.SeasonName != n));
        SeasonsProfileList = SeasonsProfileList.Append(new SeasonProfileItem
        {
            SeasonName = name,
            StartDateTime = last?.StartDateTime.AddMonths(1) ?? new DateTime(DateTime.Today.Year, 1, 1),
            SelectedWeeklyName = WeeksProfileList.LastOrDefault()?.WeekName
        }).ToList();
    }

    void RemoveSeasonMethod()
    {
        SeasonsProfileList = SeasonsProfileList.Where(it => it != SelectedSeason).ToList();
    }
}
