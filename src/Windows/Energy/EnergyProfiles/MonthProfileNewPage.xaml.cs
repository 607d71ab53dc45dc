/*
 * Code-behind for a WPF page that reads, resets and captures a month profile through a DLMS task
 * queue, and exports its grid to Excel. A period combo box fills the start and end date pickers,
 * and readData passes that range to a ReadListObjects task. Reset and Capture each queue a
 * MethodExecute task. On success they set the reset and capture flags on the shared GuiModel,
 * which the page also uses as the CommonGrid data context. Each button handler queues a fresh read
 * right after its method task and does not wait for the method's callback.
 */
using BrareLix.Engine.Model.MonthProfile;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BrareLix.Windows.Energy.EnergyProfiles
{
    public partial class MonthProfileNewPage : ExtendedPage
    {
        public override Engine.BaseController Controller { get; set; } = new Engine.Model.MonthProfile.Controller();

        /// <summary>
        /// Static, so every instance of the page shares one GuiModel taken from the collection; the
        /// reset and capture callbacks set its enable flags.
        /// </summary>
        private static GuiModel guiModel = (GuiModel)Engine.Model.MonthProfile.Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Engine.Model.MonthProfile.Collection.MeterModel;

        public MonthProfileNewPage()
        {
            InitializeComponent();
            this.CommonGrid.DataContext = Engine.Model.MonthProfile.Collection.GuiModel;

            foreach (var period in BrareLix.Engine.Model.MonthProfile.Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                this.ComboBoxPeriods.Items.Add(period);
            }

            // The constructor then sets its own defaults: a start three months back and an end at
            // the last millisecond of today, so today's records fall inside the range.
            this.ComboBoxPeriods.SelectedIndex = 7;
            dateTimePickerStart.Value = DateTime.Today.AddMonths(-3);
            DateTime now = DateTime.Now;
            this.dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);

            // These default read and write tasks are built on the controller's collection with no
            // date range, unlike the ranged read in readData.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
        }

        /// <summary>
        /// Entry point for the base page; the success flag is ignored, so a failed read leaves the
        /// models as they were.
        /// </summary>
        public override void ReadData()
        {
            readData((result) =>
            { });
        }

        /// <summary>
        /// Builds a read limited to the picker range and passes the result to callback: true only
        /// when the read succeeded.
        /// </summary>
        private void readData(Action<bool> callback)
        {
            BrareLix.Engine.Model.MonthProfile.Controller controller = Controller as BrareLix.Engine.Model.MonthProfile.Controller;
            ReadListObjects readTask = new BrareLix.Tasks.ReadListObjects(controller.Collection,
                Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));

            TaskManager.AddTask(readTask, new Action<object>((err) =>
            {
                // The task reports a list of statuses; the read counts as a success only if every
                // entry is Ok, and an empty list also counts as a success.
                if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.Ok).ToList().Count == 0)
                {
                    // The models are updated only on success: the read objects are moved into the
                    // work model first, and the work model is then copied to the backup.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback.Invoke(true);
                }
                else
                    callback.Invoke(false);
            }));
        }

        #region methods

        /// <summary>
        /// Every choice first shows both pickers and moves the end to today 23:59:59.999; each case
        /// then changes the start, and some also change the end.
        /// </summary>
        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            dateTimePickerStart.Visibility = System.Windows.Visibility.Visible;
            dateTimePickerEnd.Visibility = System.Windows.Visibility.Visible;

            DateTime now = DateTime.Now;
            this.dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);

            switch (this.ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    DateTime yesterday = DateTime.Now.AddDays(-1);
                    // Only this case also moves the end, to yesterday 23:59:59 with no
                    // milliseconds, so the range covers exactly the previous day.
                    dateTimePickerStart.Value = new DateTime(
                        yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
                    dateTimePickerEnd.Value = new DateTime(
                        yesterday.Year, yesterday.Month, yesterday.Day, 23, 59, 59);
                    break;
                case "Текущие сутки":
                    DateTime today = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(
                        today.Year, today.Month, today.Day, 0, 0, 0);
                    break;
                case "Последние 3 суток":
                    DateTime last3Days = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(
                        last3Days.Year, last3Days.Month, last3Days.Day, 0, 0, 0);
                    break;

                case "Последние 7 суток":
                    DateTime last7Days = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(
                        last7Days.Year, last7Days.Month, last7Days.Day, 0, 0, 0);
                    break;

                case "Последние 30 суток":
                    DateTime last30Days = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(
                        last30Days.Year, last30Days.Month, last30Days.Day, 0, 0, 0);
                    break;

                case "Последние 3 месяца":
                    DateTime last3Month = DateTime.Now.AddMonths(-3);
                    // The start is snapped to the first of the month. For example, on 17 May the
                    // start becomes 1 February 00:00.
                    dateTimePickerStart.Value = new DateTime(
                        last3Month.Year, last3Month.Month, 1, 0, 0, 0);
                    break;

                case "Все записи":
                    // Hides the pickers and widens the range to the full DateTime span, so
                    // readData requests every record.
                    dateTimePickerStart.Visibility = System.Windows.Visibility.Hidden;
                    dateTimePickerEnd.Visibility = System.Windows.Visibility.Hidden;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;

                case "Пользовательский":
                    // Unlike the other cases, the start comes from DateTime.Today, so it falls at
                    // midnight five days back.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
            }
        }

        private void BtnResetProfile_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is queued unless the user confirms in the reset dialog.
            if (!MsgHelper.OpenContinueResetWindow())
                return;

            Reset((result) =>
            {
                if (result)
                {
                    guiModel.IsEnableReset = true;
                    guiModel.IsEnableCapture = true;
                }
            });

            // Queued right after the reset task, so the grid is reread without waiting for the
            // reset callback.
            readData((result) =>
            { });
        }

        private void BtnCaptureProfile_Click(object sender, RoutedEventArgs e)
        {
            Capture((result) =>
            {
                if (result)
                {
                    guiModel.IsEnableReset = true;
                    guiModel.IsEnableCapture = true;
                }
            });

            readData((result) =>
            { });
        }

        /// <summary>
        /// Queues the controller's reset method and reports success only when every returned status
        /// is Ok.
        /// </summary>
        private void Reset(Action<bool> callback)
        {
            var methodTask = new MethodExecute((this.Controller as Engine.Model.MonthProfile.Controller).ResetMethod);
            TaskManager.AddTask(methodTask, new Action<object>((err) =>
            {
                if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.Ok).ToList().Count == 0)
                    callback.Invoke(true);
                else
                    callback.Invoke(false);

            }));
        }

        /// <summary>
        /// Same status check as Reset, but runs the controller's capture method.
        /// </summary>
        private void Capture(Action<bool> callback)
        {
            var methodTask = new MethodExecute((this.Controller as Engine.Model.MonthProfile.Controller).CaptureMethod);
            TaskManager.AddTask(methodTask, new Action<object>((err) =>
            {
                if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.Ok).ToList().Count == 0)
                    callback.Invoke(true);
                else
                    callback.Invoke(false);
            }));
        }
        #endregion

        #region Excel
        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            ExcelHelper.ExportToExcelFile(this.dataGrid, "Месячный профиль");
        }
        #endregion
    }
}
