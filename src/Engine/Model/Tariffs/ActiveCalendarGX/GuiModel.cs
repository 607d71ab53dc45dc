/*
 * Turns the calendar arrays set on the GUI model into flat lists for display, while still passing
 * each value on to the base property. Day profiles become a list of day ids plus a parallel list
 * of tariff lists at the same indexes. Selecting a day copies its tariff list into ShowTariffList.
 * The day profile setter runs on the WPF dispatcher thread, while the week and season setters run
 * on the caller's thread. SaveCommand hands the whole model to FileWork.saveFile.
 */
using BrareLix.Models;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace BrareLix.Engine.Model.Tariffs.ActiveCalendarGX
{
    /// <summary>
    /// Класс модели графического интерфейса
    /// </summary>
    [Serializable]
    public class GuiModel : Model
    {

        /// <summary>
        /// Комманда публикации файла календаря
        /// </summary>
        [XmlIgnore]
        public ICommand SaveCommand { get; set; }

        private DayItem _selectedDay ;
        /// <summary>
        /// Changing the selection also switches the shown tariffs to the list at the selected day's
        /// index.
        /// </summary>
        public DayItem SelectedDay
        {
            get => _selectedDay;
            set
            {
                _selectedDay = value;
                OnPropertyChanged(nameof(SelectedDay));
                // Before any day profile has been loaded there are no tariffs to show, so the
                // shown list is left unchanged.
                if (DayProfileTariffsList.Count == 0) return;
                // DayItem does not override Equals, so IndexOf finds the same instance by
                // reference. That index is valid in DayProfileTariffsList because both lists are
                // filled in step.
                var idx = DayProfileList.IndexOf(SelectedDay);
                // A null or unknown selection gives -1, and lists out of step give an index past
                // the end. In both cases the shown tariffs stay as they were.
                if (idx < 0 || idx >= DayProfileTariffsList.Count) return;
                // A new list is built, so reordering the shown list leaves the stored per-day list
                // intact. The items inside are shared, not copied.
                ShowTariffList = new System.Collections.Generic.List<DayTariffItem>(DayProfileTariffsList[idx]);
                
            }
        }

        #region Профили календаря

        /// <summary>
        /// Элемент профиля дня
        /// </summary>

        public class DayItem : System.ComponentModel.INotifyPropertyChanged
        {
            private int _id;
            /// <summary>
            /// Raises PropertyChanged so a bound view sees the id change.
            /// </summary>
            public int Id
            {
                get => _id;
                set
                {
                    _id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(String propertyName = "")
            { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        }

        /// <summary>
        /// One action from a day schedule: its script selector and the time it starts.
        /// </summary>
        public class DayTariffItem
        {
            private int _scriptSelector { get; set; }
            public int ScriptSelector
            {
                get => _scriptSelector;
                set
                {
                    _scriptSelector = value;
                }
            }
            

            public DateTime TariffStartDateTime { get; set; }
        }

        /// <summary>
        /// One week profile. Mon to Sun each hold the day id, as in DayItem.Id, that applies on
        /// that weekday.
        /// </summary>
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
        /// One season: its name, its start, and the WeekName of the week profile used from that
        /// start.
        /// </summary>
        public class SeasonProfileItem
        {
            public string SeasonName { get; set; }
            public DateTime StartDateTime { get; set; }
            public string SelectedWeeklyName { get; set; }
        }
        System.Collections.Generic.List<DayItem> _daysProfile = new System.Collections.Generic.List<DayItem>();
        /// <summary>
        /// Only replacing the whole list raises a notification; adding to or removing from the
        /// current list does not.
        /// </summary>
        public System.Collections.Generic.List<DayItem> DayProfileList
        {
            get => _daysProfile;
            set
            {
                _daysProfile = value;
                OnPropertyChanged(nameof(DayProfileList));
            }
        }

        System.Collections.Generic.List<System.Collections.Generic.List<DayTariffItem>> _dayProfileTariffs = new System.Collections.Generic.List<System.Collections.Generic.List<DayTariffItem>>();
        /// <summary>
        /// Invariant: entry i holds the tariffs of DayProfileList[i]. SelectedDay relies on this
        /// index match.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<DayTariffItem>> DayProfileTariffsList
        {
            get => _dayProfileTariffs;
            set
            {
                _dayProfileTariffs = value;
                OnPropertyChanged(nameof(DayProfileTariffsList));
            }
        }
        System.Collections.Generic.List<DayTariffItem> _dayTariffsShow = new System.Collections.Generic.List<DayTariffItem>();
        /// <summary>
        /// Holds null after an empty day profile array is loaded, because FirstOrDefault finds no
        /// list.
        /// </summary>
        public System.Collections.Generic.List<DayTariffItem> ShowTariffList
        {
            get => _dayTariffsShow;
            set
            {
                _dayTariffsShow = value;
                OnPropertyChanged(nameof(ShowTariffList));
            }
        }
        System.Collections.Generic.List<WeekItem> _weeksProfile = new System.Collections.Generic.List<WeekItem>();
        /// <summary>
        /// Replaced as a whole by the ActiveWeekProfile setter, which is what raises the
        /// notification.
        /// </summary>
        public System.Collections.Generic.List<WeekItem> WeeksProfileList
        {
            get => _weeksProfile;
            set
            {
                _weeksProfile = value;
                OnPropertyChanged(nameof(WeeksProfileList));
            }
        }

        System.Collections.Generic.List<SeasonProfileItem> _seasonsProfile = new System.Collections.Generic.List<SeasonProfileItem>();
        /// <summary>
        /// Replaced as a whole by the ActiveSeasonProfile setter, like the other profile lists.
        /// </summary>
        public System.Collections.Generic.List<SeasonProfileItem> SeasonsProfileList
        {
            get => _seasonsProfile;
            set
            {
                _seasonsProfile = value;
                OnPropertyChanged(nameof(SeasonsProfileList));
            }
        }
        #endregion



        #region Конструктор

        /// <summary>
        /// Конструктор
        /// </summary>
        public GuiModel()
        {
            // No CanExecute predicate is given, so the command is always enabled.
            SaveCommand = new GalaSoft.MvvmLight.Command.RelayCommand(SaveMethod);
        }

        private void SaveMethod()
        {
            // The second argument has the file dialog filter form of description|pattern, and it
            // limits the choice to .epc files.
            FileWork.saveFile(this,"lorrelin calendar|*.epc");
        }

        #endregion


        #region Модель графического интерфейса

        /// <summary>
        /// Имя календаря
        /// </summary>
        public override object CalendarName { get => base.CalendarName; set => base.CalendarName = value; }

        /// <summary>
        /// Профили дня
        /// </summary>
        public override object ActiveDayProfile
        {
            get => base.ActiveDayProfile;
            set
            {
                // Invoke blocks until the work has run on the UI thread, so the bound lists are
                // replaced there. It needs Application.Current, which is null outside a WPF
                // application.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // A value of any other type, null included, skips the rebuild but is still
                    // stored by the base property below.
                    if (value is Gurux.DLMS.Objects.GXDLMSDayProfile[])
                    {
                        System.Collections.Generic.List<DayItem> dayProfileModelList =
                            new System.Collections.Generic.List<DayItem>();
                        System.Collections.Generic.List<System.Collections.Generic.List<DayTariffItem>>
                            dayProfileTariffs = new System.Collections.Generic.List<System.Collections.Generic.List<DayTariffItem>>();
                        foreach (Gurux.DLMS.Objects.GXDLMSDayProfile day in
                            value as Gurux.DLMS.Objects.GXDLMSDayProfile[])
                        {
                            // One DayItem per profile, kept in array order.
                            dayProfileModelList.Add(new DayItem() { Id = day.DayId });
                            // An empty tariff list is added before the day's actions, so
                            // LastOrDefault below always returns this day's list. A day with no
                            // actions keeps an empty list, which keeps the indexes aligned.
                            dayProfileTariffs.Add(new System.Collections.Generic.List<DayTariffItem>());
                            foreach (Gurux.DLMS.Objects.GXDLMSDayProfileAction action in day.DaySchedules)
                            {
                                dayProfileTariffs
                                    .LastOrDefault() //создание новых элементов листа
                                    .Add(new DayTariffItem() //создание новых элементов списка событий
                                    {
                                        ScriptSelector = action.ScriptSelector, //добавление его id 
                                        TariffStartDateTime = action.StartTime  //добавление его времени начала действия
                                    });
                            }
                        }

                        // Both lists are assigned before ShowTariffList, which reads
                        // DayProfileTariffsList.
                        DayProfileList = dayProfileModelList;
                        DayProfileTariffsList = dayProfileTariffs;
                        // Shows the first day's tariffs; an empty profile array shows none.
                        ShowTariffList = DayProfileTariffsList.FirstOrDefault();
                    }
                    // The raw array is passed to the base property as well, so the getter returns
                    // it unchanged.
                    base.ActiveDayProfile = value;
                    return;
                });
            }
        }

        /// <summary>
        /// Профили недели
        /// </summary>
        public override object ActiveWeekProfile
        {
            get => base.ActiveWeekProfile;
            set
            {
                // Unlike ActiveDayProfile, this runs on the caller's thread and does not go
                // through the dispatcher.
                if (value is Gurux.DLMS.GXDLMSWeekProfile[])
                {
                    System.Collections.Generic.List<WeekItem> weekProfilesModelList =
                        new System.Collections.Generic.List<WeekItem>();
                    foreach (Gurux.DLMS.GXDLMSWeekProfile week in value as Gurux.DLMS.GXDLMSWeekProfile[])
                    {
                        WeekItem weekItem = new WeekItem();
                        // Bytes are decoded as ASCII, so any byte above 127 becomes '?'. A null
                        // Name throws ArgumentNullException.
                        weekItem.WeekName = System.Text.Encoding.ASCII.GetString(week.Name);
                        // Each weekday field copies the day id that the profile assigns to that
                        // day.
                        weekItem.Mon = week.Monday;
                        weekItem.Tue = week.Tuesday;
                        weekItem.Wed = week.Wednesday;
                        weekItem.Thu = week.Thursday;
                        weekItem.Fri = week.Friday;
                        weekItem.Sat = week.Saturday;
                        weekItem.Sun = week.Sunday;
                        weekProfilesModelList.Add(weekItem);
                    }

                    // The new list replaces the old one in a single assignment, which raises one
                    // notification.
                    WeeksProfileList = weekProfilesModelList;
                }
                // The base property receives the value whatever its type.
                base.ActiveWeekProfile = value;
            }
        }

        /// <summary>
        /// Сезонный профиль
        /// </summary>
        public override object ActiveSeasonProfile
        {
            get => base.ActiveSeasonProfile;
            set
            {
                // Any value other than a GXDLMSSeasonProfile array leaves SeasonsProfileList as it
                // was.
                if (value is Gurux.DLMS.Objects.GXDLMSSeasonProfile[])
                {
                    System.Collections.Generic.List<SeasonProfileItem> seasonProfileItems =
                        new System.Collections.Generic.List<SeasonProfileItem>();
                    foreach (Gurux.DLMS.Objects.GXDLMSSeasonProfile seasonProfileItem in
                        value as Gurux.DLMS.Objects.GXDLMSSeasonProfile[])
                    {
                        // Both the season name and its week name are decoded as ASCII, so
                        // SelectedWeeklyName can be matched against WeekItem.WeekName.
                        seasonProfileItems.Add(new SeasonProfileItem()
                        {
                            SeasonName = System.Text.Encoding.ASCII.GetString(seasonProfileItem.Name),
                            StartDateTime = seasonProfileItem.Start,
                            SelectedWeeklyName = System.Text.Encoding.ASCII.GetString(seasonProfileItem.WeekName)
                        });
                    }

                    SeasonsProfileList = seasonProfileItems;
                }

                // As with the other profiles, the original value is stored in the base property.
                base.ActiveSeasonProfile = value;
            }
        }
        #endregion
    }

}
