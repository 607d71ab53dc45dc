/*
 * A WPF page for the current-values profile of a three-phase device. The constructor binds the
 * grid to a shared static GUI model, fills the period and capture-interval combo boxes and sets a
 * default date range. readData queues a range-limited ReadListObjects task on TaskManager. If
 * every returned error is None, the controller copies data from the Gx objects into the work model
 * and then into the backup. Reset and Capture queue a device method call and then queue a re-read,
 * and the period combo box rewrites the two date pickers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gurux.DLMS.Objects;
using BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph;
using BrareLix.Engine.Model._3Ph;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;

namespace BrareLix.Windows.ThreePhaseWindow
{
    /// <summary>
    /// Логика взаимодействия для CurrentValuesProfile3PhPage.xaml
    /// </summary>
    public partial class CurrentValuesProfile3PhPage : ExtendedPage
    {
        /// <summary>
        /// The new modifier hides the base page's guiModel, and because the field is static every
        /// instance of this page shares one model, cast from the profile Collection.
        /// </summary>
        private new static  GuiModel guiModel = (GuiModel)BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph.Collection.GuiModel;
        public override Engine.BaseController Controller { get; set; } = new BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph.Controller();

        public CurrentValuesProfile3PhPage()
        {
            InitializeComponent();
            // Bindings inside CommonGrid resolve against the shared model, so they show whatever
            // the last completed read copied into it.
            CommonGrid.DataContext = guiModel;

            foreach (var item in BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph.Data.ComboBoxPeriod.Values)
            {
                ComboBoxPeriodProfile.Items.Add(item);
            }
            // The starting period is the entry stored under CUSTOM in the ComboBoxPeriod
            // dictionary.
            ComboBoxPeriodProfile.Text = Engine.Model._3Ph.CurrentValuesProfile3ph.Data.ComboBoxPeriod[BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph.Data.ComboBoxPeriodEnum.CUSTOM];

            foreach (var item in BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph.Data.ComboBoxPeriodCapture.Values)
            {
                ComboBoxInterval.Items.Add(item);
            }
            ComboBoxInterval.Text = Engine.Model._3Ph.CurrentValuesProfile3ph.Data.ComboBoxPeriodCapture[BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph.Data.ComboBoxCaptureEnum.MIN_2];
            // The default range runs from midnight yesterday to the end of today. For example, at
            // 14:00 on the 10th it is the 9th at 00:00 up to the 10th at 23:59:59.999.
            dateTimePickerStart.Value = DateTime.Today.AddDays(-1);
            var d = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(d.Year, d.Month, d.Day, 23, 59, 59, 999);
            // These list tasks get no date range; readData builds its own range-limited read task
            // instead of using readTasks.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
        }

        public override void ReadData()
        {
            // Runs through the Dispatcher because readData reads the picker controls, which must
            // be accessed on the UI thread.
            this.Dispatcher.Invoke(() =>
            {
                readData(result =>
                {
                });
            });
        }

        public override void WriteData()
        {
            writeData(result =>
            {
            });
        }

        private  void readData(Action<bool> callback)
        {
            var controller = (Engine.Model._3Ph.CurrentValuesProfile3ph.Controller)Controller;
            // The picker values become the time bounds sent with the read, so the current period
            // selection limits which profile records are fetched.
            var readTask = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));

            TaskManager.AddTask(readTask,
                err =>
                {
                    // Success means every entry in the error list equals DlmsTaskError.None; an
                    // empty list also counts as success.
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                    {
                        // The order matters: device objects are first mapped into the work model,
                        // and only then is the work model copied to the backup.
                        controller.FlowFromGxToWorkModel();
                        controller.FlowFromWorkToBackup();
                        callback(true);
                    }
                    else
                        callback(false);
                });
        }

        private  void writeData(Action<bool> callback)
        {
            var controller = (Engine.Model._3Ph.CurrentValuesProfile3ph.Controller)Controller;

            // WriteTasks is queued as a whole; on full success the model is refreshed the same way
            // as after a read.
            TaskManager.AddTask(WriteTasks,
               err =>
               {
                   if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                   {
                       controller.FlowFromGxToWorkModel();
                       controller.FlowFromWorkToBackup();
                   }
               });
            return;
        }

   
        private void ComboBoxPeriodProfile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            dateTimePickerStart.Visibility = System.Windows.Visibility.Visible;
            dateTimePickerEnd.Visibility = System.Windows.Visibility.Visible;
            var now = DateTime.Now;
            // The end is reset to 23:59:59.999 today before the switch, so any case that does not
            // set the end keeps this value.
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);


            // Cases match on the displayed text. Text that matches no case keeps the previous
            // start value with the reset end.
            switch (ComboBoxPeriodProfile.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    var yesterday = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
                    // "Previous day" covers yesterday from 00:00:00 to 23:59:59, with no
                    // milliseconds, unlike the default end.
                    dateTimePickerEnd.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 23, 59, 59);
                    break;
                case "Текущие сутки":
                    var today = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
                    break;
                case "Последние 3 суток":
                    var last3Days = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(last3Days.Year, last3Days.Month, last3Days.Day, 0, 0, 0);
                    break;
                case "Последние 7 суток":
                    var last7Days = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(last7Days.Year, last7Days.Month, last7Days.Day, 0, 0, 0);
                    break;
                case "Последние 30 суток":
                    var last30Days = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(last30Days.Year, last30Days.Month, last30Days.Day, 0, 0, 0);
                    break;
                case "Последние 3 месяца":
                    var last3Months = DateTime.Now.AddMonths(-3);
                    // The start snaps to the first day of the month three months back. On 15 May
                    // it becomes 1 February 00:00.
                    dateTimePickerStart.Value = new DateTime(last3Months.Year, last3Months.Month, 1, 0, 0, 0);
                    break;
                case "Все записи":
                    // "All records" hides both pickers and widens the range to the full DateTime
                    // span from MinValue to MaxValue.
                    dateTimePickerStart.Visibility = System.Windows.Visibility.Collapsed;
                    dateTimePickerEnd.Visibility = System.Windows.Visibility.Collapsed;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // "Custom" starts five days before today's midnight and leaves the pickers
                    // visible so the user can edit them.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
            }

        }



        private void BtnResetProfile_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is queued if the user declines the reset confirmation.
            if (MsgHelper.OpenContinueResetWindow() == false)
                return;
            Reset(result =>
            {
            });
        }

        private void BtnCaptureProfile_Click(object sender, RoutedEventArgs e)
        {

            Capture(result =>
            {
            });
        }

        private void Reset(Action<bool> callback)
        {

            var task = new MethodExecute(((Engine.Model._3Ph.CurrentValuesProfile3ph.Controller)Controller).ResetMethod);
            TaskManager.AddTask(task,
                err =>
                {
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                        callback(true);
                    else
                        callback(false);
                });
            // The re-read is queued right after the method task, so the grid reloads using the
            // current date range.
            readData(result => { });
        }

        private void Capture(Action<bool> callback)
        {

            var task = new MethodExecute(((Engine.Model._3Ph.CurrentValuesProfile3ph.Controller)Controller).CaptureMethod);
            TaskManager.AddTask(task,
                err =>
                {
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                        callback(true);
                    else
                        callback(false);
                });
            // The re-read is queued the same way as after a reset, so the newly captured values
            // are pulled back into the model.
            readData(result => { });
        }

        private void ComboBoxInterval_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // The data grid is exported with the title "Профиль мгновенных значений" (instant
            // values profile).
            ExcelHelper.ExportToExcelFile(dataGrid, "Профиль мгновенных значений");
        }
    }
}
