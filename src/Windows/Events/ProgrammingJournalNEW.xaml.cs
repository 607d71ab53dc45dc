/*
 * Code-behind for a WPF page that shows the programming journal: it picks a date range, queues a
 * read of journal records for that range, and offers a reset and an Excel export. The period combo
 * box and the two date pickers share one range; ComboBoxPeriods_SelectionChanged rewrites the
 * pickers, and readData passes their values to a ReadListObjects task. The journal controller's
 * Collection is the data link: the constructor binds its GuiModel to the grid, and a read fills it
 * through the controller's flow methods. BtnResetMounthPower_Click ties the two tasks together,
 * queuing a reset and then a fresh read.
 */
using Gurux.DLMS.Objects;
using BrareLix.Engine.Model.Journals.ProgrammingJournal;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Xceed.Wpf.Toolkit;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Логика взаимодействия для ProgrammingJournalNEW.xaml
    /// </summary>
    public partial class ProgrammingJournalNEW : ExtendedPage
    {
        /// <summary>
        /// The page's controller; readData and Reset cast it back to the programming-journal
        /// Controller to reach Collection, the flow methods and ResetMethod.
        /// </summary>
        public override Engine.BaseController Controller { get; set; } = new Engine.Model.Journals.ProgrammingJournal.Controller();

        private static GuiModel guiModel = (GuiModel)Engine.Model.Journals.ProgrammingJournal.Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Engine.Model.Journals.ProgrammingJournal.Collection.MeterModel;

        public ProgrammingJournalNEW()
        {
            InitializeComponent();

            // Binding MaimGrid to the shared GuiModel is what lets the flow methods in readData
            // update the view without touching controls here.
            MaimGrid.DataContext = Engine.Model.Journals.ProgrammingJournal.Collection.GuiModel;

            foreach (var value in Engine.Model.Journals.ProgrammingJournal.Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(value);
            }
            // Selecting index 4 picks the fifth entry added from
            // ComboBoxPeriodProfileDayProfile.Values, so changing that collection's order changes
            // the default period.
            ComboBoxPeriods.SelectedIndex = 4;

            // Default range: midnight three days ago through today at 23:59:59.999.
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            DateTime now = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
        }

        public override void ReadData()
        {
            this.readData(result => { });
        }

        /// <summary>
        /// Runs asynchronously: the callback fires from the TaskManager error handler with true
        /// only when the read succeeded and the models were updated.
        /// </summary>
        private void readData(Action<bool> callback)
        {
            var controller = (Engine.Model.Journals.ProgrammingJournal.Controller)this.Controller;

            // The pickers hold nullable values; Convert.ToDateTime turns a null into
            // DateTime.MinValue rather than throwing.
            ReadListObjects task = new ReadListObjects(
                controller.Collection,
                Convert.ToDateTime(dateTimePickerStart.Value),
                Convert.ToDateTime(dateTimePickerEnd.Value)
                );

            TaskManager.AddTask(
                task,
                err =>
                {
                    // Success means every entry in the error list equals NoError; an empty list
                    // also counts as success.
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
                    {
                        // The read result moves from the Gx objects into the work model first, and
                        // the backup is taken from that updated work model, so this order matters.
                        controller.FlowFromGxToWorkModel();
                        controller.FlowFromWorkToBackup();
                        callback(true);
                    }
                    else
                    {
                        callback(false);
                    }
                }
            );
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            if (!MsgHelper.OpenContinueResetWindow()) return;

            // The reset task is queued before the read task, and neither waits for the other's
            // callback.
            this.Reset(result => { });
            this.readData(result => { });
        }

        private void Reset(Action<bool> callback)
        {
            var controller = (Engine.Model.Journals.ProgrammingJournal.Controller)Controller;
            var task = new MethodExecute(controller.ResetMethod);
            TaskManager.AddTask(
                task,
                err =>
                {
                    // Uses the same all-NoError test as readData, but the callback is the only
                    // result; no model is refreshed here.
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
                        callback(true);
                    else
                        callback(false);
                }
            );
        }
        /// <summary>
        /// Every branch first shows both pickers and sets the end to today at 23:59:59.999, so most
        /// cases only need to set the start.
        /// </summary>
        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.dateTimePickerStart.Visibility = Visibility.Visible;
            this.dateTimePickerEnd.Visibility = Visibility.Visible;
            DateTime now = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                {
                    DateTime dateTime = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
                    // Unlike the default end, this end has no milliseconds, e.g. yesterday
                    // 00:00:00 to 23:59:59.
                    dateTimePickerEnd.Value = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59);
                    return;
                }
                case "Текущие сутки":
                {
                    var nowDate = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day, 0, 0, 0);
                    return;
                }
                case "Последние 3 суток":
                {
                    var last3Days = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(last3Days.Year, last3Days.Month, last3Days.Day, 0, 0, 0);
                    return;
                }
                case "Последние 7 суток":
                {
                    var last7Days = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(last7Days.Year, last7Days.Month, last7Days.Day, 0, 0, 0);
                    return;
                }
                case "Последние 30 суток":
                {
                    var last30Days = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(last30Days.Year, last30Days.Month, last30Days.Day, 0, 0, 0);
                    return;
                }
                case "Последние 3 месяца":
                {
                    var dateTime = DateTime.Now.AddMonths(-3);
                    // Start snaps to the first of the month: on 17 May, AddMonths(-3) gives 17
                    // February, so the start is 1 February 00:00.
                    dateTimePickerStart.Value = new DateTime(dateTime.Year, dateTime.Month, 1, 0, 0, 0);
                    return;
                }
                case "Последние 6 месяцев":
                {
                    var dateTime = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(dateTime.Year, dateTime.Month, 1, 0, 0, 0);
                    return;
                }
                case "Все записи":
                {
                    // The pickers are hidden but keep MinValue and MaxValue, which readData still
                    // passes on as the widest range.
                    this.dateTimePickerStart.Visibility = Visibility.Hidden;
                    this.dateTimePickerEnd.Visibility = Visibility.Hidden;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    return;
                }
                case "Пользовательский":
                {
                    // Only seeds a start five days back; the user is expected to edit both pickers
                    // afterwards.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    return;
                }
                default:
                    return;
            }
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Exports the grid's rows under the sheet title meaning "Programming journal".
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал программирования");
        }
    }
}
