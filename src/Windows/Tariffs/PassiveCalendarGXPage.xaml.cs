/*
 * Edits and writes the meter's passive activity calendar. ReadData and Activate queue tasks
 * through TaskManager. When every returned error is None, the controller data flows from the GX
 * objects to the work model and then to the backup. WriteData runs four validators in turn and
 * stops at the first that fails. It then rebuilds the day, week and season arrays of
 * driver.SObjects.calendar from the shared static guiModel and writes attributes 6, 8, 7 and 9 one
 * after another, halting at the first failed write. The grid handlers limit input to ASCII letters
 * and digits, lock a grid's first StartDateTime cell and adjust season starts against their
 * neighbours.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model.Tariffs.PassiveCalendarGX;
using BrareLix.HelperClasses;
using BrareLix.Models;
using Gurux.DLMS.Objects;
using Gurux.DLMS;
using Gurux.DLMS.Enums;

using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BrareLix.Tasks;
using Gurux.DLMS.Objects.Enums;
using System.Windows.Automation.Peers;
using Xceed.Wpf.Toolkit;

namespace BrareLix.Windows.Tariffs
{
    public partial class PassiveCalendarGX : ExtendedPage
    {
        private bool ItsFirstReading = true;

        /// <summary>
        /// Static, so every instance of this page shares one GuiModel, the same object the data tab
        /// uses as its DataContext.
        /// </summary>
        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;

        public override BaseController Controller { get; set; } = new Engine.Model.Tariffs.PassiveCalendarGX.Controller();

        public PassiveCalendarGX()
        {
            InitializeComponent();
            DataTabItem.DataContext = guiModel;

            // Both task lists work on the controller's object collection: readData runs the read
            // list and writeData runs the write list.
            this.readTasks.Add(new ReadListObjects(this.Controller.Collection));
            this.writeTasks.Add(new WriteListObjects(this.Controller.Collection));
        }

        public override void ReadData()
        {
            // DayTariffsShow is emptied before each read is queued.
            guiModel.DayTariffsShow.Clear();
            readData(result => { });
            ItsFirstReading = false;
        }

        /// <summary>
        /// Write passive calendar in meter
        /// </summary>
        public override async void WriteData()
        {
            // The validators run in this order, and || stops at the first failure, so at most one
            // error message is shown and nothing is sent to the meter.
            if (!CheckCalendarNameOnCurructValues() ||
                !CheckTariffsTableOnCurructValues() ||
                !CheckWeeksTableOnCurructValues() ||
                !CheckSeasonsTableOnCurructValues())
                return;

            var driver = ((MainWindow)Application.Current.MainWindow).driver;

            // The driver's own calendar object is overwritten with the edited tables before any
            // write, so it holds the edited data even if a later write fails.
            var pCalendar = driver.SObjects.calendar;
            pCalendar.CalendarNamePassive = guiModel.CalendarName as string;
            // DayProfileTariffsList[i] is read with the same index as DayProfileList[i], so the
            // two lists must have matching length and order; a shorter tariff list throws.
            pCalendar.DayProfileTablePassive = new GXDLMSDayProfile[guiModel.DayProfileList.Count];
            for (int i = 0; i < guiModel.DayProfileList.Count; i++)
            {
                var tariffs = guiModel.DayProfileTariffsList[i];
                var dayTariffs = new GXDLMSDayProfileAction[tariffs.Count];
                for (int j = 0; j < tariffs.Count; j++)
                {
                    // Skip = Date sends only the time of day. Convert.ToUInt16 throws if the
                    // selector is not numeric or lies outside 0 to 65535.
                    dayTariffs[j] = new GXDLMSDayProfileAction()
                    {
                        ScriptLogicalName = "0.0.10.0.100.255",
                        StartTime = new GXTime(tariffs[j].TariffStartDateTime) { Skip = DateTimeSkips.Date },
                        ScriptSelector = Convert.ToUInt16(tariffs[j].ScriptSelector),
                    };
                }
                // Each day profile's ID is taken from DayProfileList[i].Id, and week profiles
                // refer to day profiles by these IDs.
                pCalendar.DayProfileTablePassive[i] =
                    new GXDLMSDayProfile(guiModel.DayProfileList[i].Id, dayTariffs);
            }

            pCalendar.WeekProfileTablePassive = new GXDLMSWeekProfile[guiModel.WeeksProfileList.Count];
            for (int i = 0; i < guiModel.WeeksProfileList.Count; i++)
            {
                // Day profile IDs are passed Monday through Sunday, in the order the
                // GXDLMSWeekProfile constructor takes them after the name.
                pCalendar.WeekProfileTablePassive[i] = new GXDLMSWeekProfile(guiModel.WeeksProfileList[i].WeekName,
                guiModel.WeeksProfileList[i].Mon,
                guiModel.WeeksProfileList[i].Tue,
                guiModel.WeeksProfileList[i].Wed,
                guiModel.WeeksProfileList[i].Thu,
                guiModel.WeeksProfileList[i].Fri,
                guiModel.WeeksProfileList[i].Sat,
                guiModel.WeeksProfileList[i].Sun);
            }

            pCalendar.SeasonProfilePassive = new GXDLMSSeasonProfile[guiModel.SeasonsProfileList.Count];
            // Seasons are filled from last to first. Each index is still assigned its own row, so
            // the result is the same as a forward loop. A null week name is sent as "Week1". The
            // season start keeps its date and recurs every year because Skip is set to Year.
            for (int i = guiModel.SeasonsProfileList.Count - 1; i >= 0; i--)
            {
                // Encoding.ASCII turns any non-ASCII character in the name into '?', because
                // validation rejects only spaces.
                pCalendar.SeasonProfilePassive[i] = new GXDLMSSeasonProfile
                {
                    Start = new GXDateTime(guiModel.SeasonsProfileList[i].StartDateTime) { Skip = DateTimeSkips.Year },
                    Name = Encoding.ASCII.GetBytes(guiModel.SeasonsProfileList[i].SeasonName.ToString()),
                    WeekName = Encoding.ASCII.GetBytes(guiModel.SeasonsProfileList[i].SelectedWeeklyName ?? "Week1")
                };
            }

            SendInfo("Начата запись пассивного календаря", InfoType.Warning);

            // Attributes are written in the order name (6), week profiles (8), season profiles
            // (7), day profiles (9), as the error texts show. A failure returns at once and leaves
            // the earlier attributes already written to the meter.
            if (await driver.Write(pCalendar, 6, 1) == false)
            {
                SendInfo("Ошибка: Не удалось записать название пассивного календаря!", InfoType.Error);
                return;
            }
            if (await driver.Write(pCalendar, 8, 1) == false)
            {
                SendInfo("Ошибка: Не удалось записать недельные расписания пассивного календаря!", InfoType.Error);
                return;
            }
            if (await driver.Write(pCalendar, 7, 1) == false)
            {
                SendInfo("Ошибка: Не удалось записать сезонные расписания пассивного календаря!", InfoType.Error);
                return;
            }
            if (await driver.Write(pCalendar, 9, 1) == false)
            {
                SendInfo("Ошибка: Не удалось записать дневные расписания пассивного календаря!", InfoType.Error);
                return;
            }
            SendInfo("Пассивный календарь успешно записан!", InfoType.Info);
        }

        /// <summary>
        /// All user messages go to the main window's info list view.
        /// </summary>
        private void SendInfo(string msg, InfoType infoType)
        {
            MsgHelper.AddMsgToMainWindowInfoListView(msg, infoType);
        }

        private void Activate_Click(object sender, RoutedEventArgs e)
        {
            Activate(result =>
            {
                if (result)
                {
                    SendInfo("Календарь успешно активирован!", InfoType.Info);
                }
                else
                {
                    SendInfo("Ошибка: Не удалось активировать календарь! Проверьте корректность данных", InfoType.Error);
                }
                    
            });
        }

        /// <summary>
        /// Same read flow as the active calendar page: an empty or all-None error list counts as a
        /// success, then GX data flows to the work model and then to the backup.
        /// </summary>
        private void readData(System.Action<bool> callback)
        {
            Controller controller = (Controller)this.Controller;
            TaskManager.AddTask(ReadTasks, err =>
            {
                if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback.Invoke(true);
                }
                else
                {
                    callback.Invoke(false);
                }
            });
        }

        /// <summary>
        /// Runs the write task list. On an all-None result it reloads the work model and backup
        /// from the GX objects, as a read does.
        /// </summary>
        private void writeData(System.Action<bool> callback)
        {
            Controller controller = (Controller)Controller;
            TaskManager.AddTask(WriteTasks, err =>
            {
                if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        /// <summary>
        /// Any input chunk that is not made up entirely of ASCII letters or digits is marked
        /// handled and dropped. For example, "a" or "7" passes, while " ", "-" or Cyrillic letters
        /// are blocked.
        /// </summary>
        private void DataGrid_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (!Regex.IsMatch(e.Text, "^[a-zA-Z0-9]+$") || e.Text == " ")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs the controller's activation method as a task. On success it starts a fresh read and
        /// reports true without checking that read's result.
        /// </summary>
        private void Activate(System.Action<bool> callback)
        {
            MethodExecute method = new MethodExecute(((Controller)Controller).ActivatePassiveCalendarMethod);
            TaskManager.AddTask(method, err =>
            {
                if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    readData(result => { });
                    callback.Invoke(true);
                }
                else
                {
                    callback.Invoke(false);
                }
            });
        }

        /// <summary>
        /// Row 0's StartDateTime cell is made read-only. FindName can return null, and that case is
        /// skipped.
        /// </summary>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            if (e.Row.GetIndex() == 0)
            {
                var cell = (e.Row.FindName("StartDateTime") as DataGridCell);
                if (cell != null) cell.SetValue(DataGridCell.IsReadOnlyProperty, true);
            }
        }

        /// <summary>
        /// A season start that is not after the previous start becomes the previous start plus one
        /// month. A start later than the next season's start becomes the next start minus one
        /// month. Example: with the previous season at 1 Mar and the next at 1 Jun, an edit to 15
        /// Feb becomes 1 Apr.
        /// </summary>
        private void dateTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (sender == null) return;

            // The picker's DataContext is the season row it edits.
            var season = (sender as DateTimePicker).DataContext as GuiModel.SeasonProfileItem;

            int selectedIndex = guiModel.SeasonsProfileList.IndexOf(season);

            // Index 0 has no earlier season to compare with. If season is not in the list, IndexOf
            // returns -1, and indexing with -1 throws.
            if (selectedIndex == 0)
                return;

            if (guiModel.SeasonsProfileList[selectedIndex].StartDateTime <=
                        guiModel.SeasonsProfileList[selectedIndex - 1].StartDateTime)
                guiModel.SeasonsProfileList[selectedIndex].StartDateTime =
                    guiModel.SeasonsProfileList[selectedIndex - 1].StartDateTime.AddMonths(1);
            // Only checked when a later season exists. A start equal to the next season's start is
            // kept, because the test is strictly greater.
            if (selectedIndex < guiModel.SeasonsProfileList.Count - 1 &&
                guiModel.SeasonsProfileList[selectedIndex].StartDateTime >
                    guiModel.SeasonsProfileList[selectedIndex + 1].StartDateTime)
                guiModel.SeasonsProfileList[selectedIndex].StartDateTime =
                    guiModel.SeasonsProfileList[selectedIndex + 1].StartDateTime.AddMonths(-1);
        }

        /// <summary>
        /// Проверка коректности ввода названия календаря
        /// </summary>
        private bool CheckCalendarNameOnCurructValues()
        {
            // Only space characters are rejected.
            if ((guiModel.CalendarName as string).Contains(' '))
            {
                SendInfo("Ошибка: Название календаря не может содержать пробелы!", InfoType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Проверка корректности ввода данных в таблице тарифов суточных расписаний
        /// </summary>
        private bool CheckTariffsTableOnCurructValues()
        {
            // i advances in step with DayProfileList, so the error message can name the matching
            // day profile's Id.
            int i = 0;
            foreach (var item in guiModel.DayProfileTariffsList)
            {
                for (int j = 1; j < item.Count; j++)
                {
                    // Only the time of day is compared. A row earlier than the one before gives a
                    // negative span, so starts must rise by at least 30 minutes: 08:00 then 08:20
                    // fails, 08:00 then 08:30 passes. The message numbers rows from 1.
                    var time = (item[j].TariffStartDateTime.TimeOfDay - item[j-1].TariffStartDateTime.TimeOfDay);
                    if (time.TotalMinutes < 30)
                    {
                        var scheduleIndex = guiModel.DayProfileList[i].Id;
                        SendInfo($"Ошибка: В Тарифе суточного расписания №{scheduleIndex} время в строке {j+1} должно быть больше значения в строке {j} минимум на 30 минут!", InfoType.Error);
                        return false;
                    }
                }
                i++;
            }

            return true;
        }

        /// <summary>
        /// Проверка корректности ввода в таблице недельных расписаний
        /// </summary>
        private bool CheckWeeksTableOnCurructValues()
        {
            // Week names are checked only for spaces.
            foreach (var item in guiModel.WeeksProfileList)
            {
                if (item.WeekName.Contains(' '))
                {
                    SendInfo("Ошибка: В недельном расписании наименование не могут содержать пробелы! Расписание: "+ item.WeekName, InfoType.Error);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Проверка корректных данных в таблице сезонных расписаний
        /// </summary>
        private bool CheckSeasonsTableOnCurructValues()
        {
            // The loop starts at 1, so season 0's name and week choice are not checked here;
            // WriteData sends "Week1" if that week is null.
            for (int i = 1; i < guiModel.SeasonsProfileList.Count; i++)
            {
                if (guiModel.SeasonsProfileList[i].SeasonName.Contains(' '))
                {
                    SendInfo("Ошибка: В сезонном расписании наименование не могут содержать пробелы! Расписание: " + guiModel.SeasonsProfileList[i].SeasonName, InfoType.Error);
                    return false;
                }

                if (guiModel.SeasonsProfileList[i].SelectedWeeklyName == null)
                {
                    SendInfo("Ошибка: В сезонном расписании "+ guiModel.SeasonsProfileList[i].SeasonName +" не выбрано недельное расписание", InfoType.Error);
                    return false;
                }


                // Both dates are rebuilt without their time part, so the difference counts whole
                // calendar days. A season on the same day as the previous one gives 0 and fails,
                // and the following day gives 1 and passes.
                DateTime date1 = new DateTime(guiModel.SeasonsProfileList[i-1].StartDateTime.Year, guiModel.SeasonsProfileList[i-1].StartDateTime.Month, guiModel.SeasonsProfileList[i-1].StartDateTime.Day);
                DateTime date2 = new DateTime(guiModel.SeasonsProfileList[i].StartDateTime.Year, guiModel.SeasonsProfileList[i].StartDateTime.Month, guiModel.SeasonsProfileList[i].StartDateTime.Day);
                TimeSpan difference = date2 - date1;

                // Получение разницы между днями
                int differenceInDays = (int)difference.TotalDays;

                if (differenceInDays < 1)
                {
                    SendInfo($"Ошибка: В сезонном расписании дата в сезоне {guiModel.SeasonsProfileList[i].SeasonName} должно быть больше даты в {guiModel.SeasonsProfileList[i - 1].SeasonName} как минимум на 1 день!", InfoType.Error);
                    return false;
                }

            }

            return true;
        }
    }
}
