/*
 * Displays the instantaneous values profile for a chosen time range and lets the user reset or
 * capture it on the meter. The constructor fills the period and interval combo boxes, sets a
 * default range from yesterday midnight to the end of today, and registers read and write tasks on
 * the controller's object list. Each read builds a fresh range-limited task from the two date
 * pickers; on full success the controller runs its two flow steps. The period combo box rewrites
 * the pickers, and the reset and capture buttons run a meter method and then request a re-read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrareLix.Engine;
using BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Tasks;
using System.Windows.Controls;

namespace BrareLix.Windows.CurrentValues
{
    public partial class CurrentValuesProfileNew : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Controller();
        public CurrentValuesProfileNew()
        {
            this.InitializeComponent();

            this.CommonGrid.DataContext = Collection.GuiModel;
            // The boxes are filled from the Data dictionaries, then their texts are set to the
            // CUSTOM period entry and the MIN_2 interval entry.
            foreach (var value in Data.ComboBoxPeriod.Values) this.ComboBoxPeriodProfile.Items.Add(value);
            ComboBoxPeriodProfile.Text = Data.ComboBoxPeriod[Data.ComboBoxPeriodEnum.CUSTOM];
            foreach (var value in Data.ComboBoxPeriodCapture.Values) this.ComboBoxInterval.Items.Add(value);
            ComboBoxInterval.Text = Data.ComboBoxPeriodCapture[Data.ComboBoxCaptureEnum.MIN_2];
            this.dateTimePickerStart.Value = DateTime.Today.AddDays(-1);
            var time = DateTime.Now;
            // End of today to the millisecond, 23:59:59.999, so all of today's records fall inside
            // the range.
            this.dateTimePickerEnd.Value = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59, 999);

            this.readTasks.Add(new ReadListObjects(Controller.Collection));

            this.writeTasks.Add(new WriteListObjects(Controller.Collection));
        }

        public override void ReadData()
        {
            // Dispatcher.Invoke runs readData on the UI thread, which it needs because it reads
            // the date pickers' values.
            this.Dispatcher.Invoke(() =>
            {
                this.readData(result => { });
            });
        }
        public override void WriteData()
        {
            this.writeData(result => { });
        }

        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;
            // A new task is built on every read instead of reusing readTasks, so the current
            // picker values set the range; with the constructor's values that is yesterday 00:00
            // to today 23:59:59.999.
            var task = new ReadListObjects(
                controller.Collection,
                Convert.ToDateTime(dateTimePickerStart.Value),
                Convert.ToDateTime(dateTimePickerEnd.Value));
            TaskManager.AddTask(task, (object err) =>
            {
                // Counts as success only when no entry in the error list differs from Success; an
                // empty list therefore succeeds.
                if(((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            });
        }
        private void writeData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(WriteTasks, (object err) =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }
        private void ComboBoxPeriodProfile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each selection first restores visible pickers and an end at today's last
            // millisecond; a text that matches no case keeps these defaults and the previous
            // start.
            dateTimePickerStart.Visibility = System.Windows.Visibility.Visible;
            dateTimePickerEnd.Visibility = System.Windows.Visibility.Visible;
            var time = DateTime.Now;
            this.dateTimePickerEnd.Value = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59, 999);

            switch (ComboBoxPeriodProfile.SelectedItem.ToString())
            {
                // Cases compare the displayed text of the selected item, so they must equal the
                // strings put into the box from Data.ComboBoxPeriod.
                case "Предыдущие сутки":
                    var dayTime = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(dayTime.Year, dayTime.Month, dayTime.Day, 0, 0, 0);
                    // The end moves back to yesterday 23:59:59, with zero milliseconds unlike the
                    // default.
                    dateTimePickerEnd.Value = new DateTime(dayTime.Year, dayTime.Month, dayTime.Day, 23, 59, 59);
                    break;
                case "Текущие сутки":
                    var currTime = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(currTime.Year, currTime.Month, currTime.Day, 0, 0, 0);
                    break;
                case "Последние 3 суток":
                    var last3Time = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(last3Time.Year, last3Time.Month, last3Time.Day, 0, 0, 0);
                    break;
                case "Последние 7 суток":
                    var last7Time = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(last7Time.Year, last7Time.Month, last7Time.Day, 0, 0, 0);
                    break;
                case "Последние 30 суток":
                    var last30Time = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(last30Time.Year, last30Time.Month, last30Time.Day, 0, 0, 0);
                    break;
                case "Последние 3 месяца":
                    var lastTime = DateTime.Now.AddMonths(-3);
                    // Starts on the first of the month three months back: on 20 May the range
                    // begins at 1 February 00:00.
                    dateTimePickerStart.Value = new DateTime(lastTime.Year, lastTime.Month, 1, 0, 0, 0);
                    break;
                case "Все записи":
                    dateTimePickerStart.Visibility = System.Windows.Visibility.Hidden;
                    dateTimePickerEnd.Visibility = System.Windows.Visibility.Hidden;
                    // The full DateTime range stands for all records, and the pickers stay hidden
                    // until another period is chosen.
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
            }
        }

        private void BtnResetProfile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Nothing happens unless the user confirms in the reset dialog.
            if (!MsgHelper.OpenContinueResetWindow()) return;
            Reset(result => { });
        }

        private void BtnCaptureProfile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Capture(result => { });
        }

        private void Reset(Action<bool> callback)
        {
            var taskWrite = new MethodExecute(((Controller)Controller).ResetMethod);
            TaskManager.AddTask(taskWrite, (object err) =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            });
            // The re-read is requested right after the method task is queued, not from its
            // callback, so it is issued whatever the method's outcome.
            readData(result => { });
        }
        private void Capture(Action<bool> callback)
        {
            var taskWrite = new MethodExecute(((Controller)Controller).CaptureMethod);
            TaskManager.AddTask(taskWrite, (object err) =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            });
            // As in Reset, the profile is re-read after queuing the capture method, regardless of
            // its result.
            readData(result => { });
        }

        private void ComboBoxInterval_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ExportExcel(object sender, System.Windows.RoutedEventArgs e)
        {
            // Exports the grid's current rows under the profile's title.
            ExcelHelper.ExportToExcelFile(dataGrid, "Профиль мгновенных значений");
        }

        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;
    }
}
