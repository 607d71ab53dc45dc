/*
 * Reads, writes, resets and captures a meter load profile over a chosen time range, and exports
 * the shown grid to Excel. The period combo box drives the two date pickers, and readData sends
 * that range in its own read task. Reset and capture each run one controller method as a task. On
 * success they re-enable the buttons in the shared GUI model, and then the profile is re-read.
 * After a fully successful read or write, data flows from the Gx objects to the work model and
 * then to the backup.
 */
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using BrareLix.Engine;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BrareLix.Windows
{
    public partial class UserProfile : ExtendedPage
    {
        /// <summary>
        /// Static casts of the shared load-profile collection's models; guiModel is used by the
        /// reset and capture handlers to set button availability.
        /// </summary>
        private static Engine.Model.UserLoadProfile.GuiModel guiModel = (Engine.Model.UserLoadProfile.GuiModel)Engine.Model.UserLoadProfile.Collection.GuiModel;
        private static Engine.Model.UserLoadProfile.MeterModel meterModel = (Engine.Model.UserLoadProfile.MeterModel)Engine.Model.UserLoadProfile.Collection.MeterModel;

        public override BaseController Controller { get; set; } = new BrareLix.Engine.Model.UserLoadProfile.Controller();
        public UserProfile()
        {
            InitializeComponent();

            this.CommonGrid.DataContext = Engine.Model.UserLoadProfile.Collection.GuiModel;

            // Fills the period list from the profile data dictionary and preselects its fourth
            // entry, index 3.
            foreach (string item in BrareLix.Engine.Model.UserLoadProfile.Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(item);
            }
            ComboBoxPeriods.SelectedIndex = 3;
            foreach (string item in BrareLix.Engine.Model.UserLoadProfile.Data.ComboBoxPeriodCapture.Values)
            {
                ComboBoxInterval.Items.Add(item);
            }
            // The interval shows the label mapped to MIN_2 in ComboBoxPeriodCapture.
            ComboBoxInterval.Text = BrareLix.Engine.Model.UserLoadProfile.Data.ComboBoxPeriodCapture[Engine.Model.UserLoadProfile.Data.ComboBoxCaptureEnum.MIN_2];

            this.dateTimePickerStart.Value = DateTime.Today;
            var now = DateTime.Now;
            // The default range is today from 00:00:00 to 23:59:59.999.
            this.dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);

            // WriteData queues these write tasks, but readData builds its own date-bounded task
            // instead of using the read list.
            this.readTasks.Add(new ReadListObjects(this.Controller.Collection));
            this.writeTasks.Add(new WriteListObjects(this.Controller.Collection));
        }


        public override void ReadData()
        {
            // The result of the read is discarded.
            this.readData((bool result) => { });
        }
        public override void WriteData()
        {
            this.writeData((bool result) => { });
        }


        private void readData(Action<bool> callback)
        {
            var controller = (Engine.Model.UserLoadProfile.Controller)this.Controller;

            // This task carries the picker range, so the profile is read only between start and
            // end. For "Все записи" these are DateTime.MinValue and DateTime.MaxValue.
            ReadListObjects task = new(controller.Collection,
                                            Convert.ToDateTime(this.dateTimePickerStart.Value),
                                            Convert.ToDateTime(this.dateTimePickerEnd.Value));


            TaskManager.AddTask(task, err =>
            {
                // Success means every code in err is Ok, which an empty list also meets. Then the
                // models are refreshed in order before callback gets true; otherwise callback gets
                // false and the models are left as they were.
                List<BrareLix.Tasks.DlmsTaskError> errList = ((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Ok).ToList();

                if (errList.Count == 0)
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
        private void writeData(Action<bool> callback)
        {
            var controller = (Engine.Model.UserLoadProfile.Controller)this.Controller;

            // The write queues WriteTasks, and on full success it refreshes the work model and
            // backup from the Gx objects.
            TaskManager.AddTask(this.WriteTasks,err =>
            {
                List<BrareLix.Tasks.DlmsTaskError> errList = ((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Ok).ToList();

                if (errList.Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        /// <summary>
        /// Each selection first shows both pickers and sets the end to 23:59:59.999 today; each
        /// case then moves the start, and some the end too.
        /// </summary>
        public void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.dateTimePickerStart.Visibility = Visibility.Visible;
            this.dateTimePickerEnd.Visibility = Visibility.Visible;

            var now = DateTime.Now;
            this.dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);

            // Cases match by displayed text, so these labels must equal the values of
            // ComboBoxPeriodProfileDayProfile; an unmatched label keeps the previous start.
            switch (this.ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Текущие сутки":
                    var today = DateTime.Now;
                    this.dateTimePickerStart.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
                    break;
                case "Предыдущие сутки":
                    var yesterday = DateTime.Now.AddDays(-1);
                    this.dateTimePickerStart.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 00, 00, 00);
                    // On 10 March the range is 9 March 00:00:00 to 23:59:59, without the
                    // milliseconds used in the default end.
                    this.dateTimePickerEnd.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 23, 59, 59);
                    break;
                case "Последние 3 суток":
                    // The N-day cases go back N calendar days from now and start at midnight: at
                    // 14:00 on 10 March, "Последние 3 суток" starts on 7 March at 00:00.
                    var last3Days = DateTime.Now.AddDays(-3);
                    this.dateTimePickerStart.Value = new DateTime(last3Days.Year, last3Days.Month, last3Days.Day, 0, 0, 0);
                    break;
                case "Последние 7 суток":
                    var last7Days = DateTime.Now.AddDays(-7);
                    this.dateTimePickerStart.Value = new DateTime(last7Days.Year, last7Days.Month, last7Days.Day, 0, 0, 0);
                    break;
                case "Последние 30 суток":
                    var last30Days = DateTime.Now.AddDays(-30);
                    this.dateTimePickerStart.Value = new DateTime(last30Days.Year, last30Days.Month, last30Days.Day, 0, 0, 0);
                    break;
                case "Последние 3 месяца":
                    var month3 = DateTime.Now.AddMonths(-3);
                    // This case snaps to the first of the month: on 15 May the start is 1 February
                    // at 00:00.
                    this.dateTimePickerStart.Value = new DateTime(month3.Year, month3.Month, 1, 0, 0, 0);
                    break;
                case "Все записи":
                    // Hides the pickers and widens the range to the whole DateTime span.
                    this.dateTimePickerStart.Visibility = Visibility.Hidden;
                    this.dateTimePickerEnd.Visibility = Visibility.Hidden;
                    this.dateTimePickerEnd.Value = DateTime.MaxValue;
                    this.dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // Starts five days before today and leaves the end at the end of today.
                    this.dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
                default:
                    break;
            }

        }

        private void BtnResetProfile_Click(object sender, RoutedEventArgs e)
        {
            // Returns unless the user confirms the reset dialog.
            if (!MsgHelper.OpenContinueResetWindow()) return;

            // On success both buttons are enabled in the GUI model; on failure nothing changes.
            this.Reset(result =>
            {
                if (result == true)
                {
                    guiModel.IsEnableReset = true;
                    guiModel.IsEnableCapture = true;
                }
            });

            // The read is queued right after the reset without waiting for its callback, and it
            // reloads the profile for the current range.
            this.readData(result => { });
        }
        private void BtnCaptureProfile_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as reset, but without a confirmation step.
            this.Capture(result =>
            {
                if (result == true)
                {
                    guiModel.IsEnableReset = true;
                    guiModel.IsEnableCapture = true;
                }
            });

            this.readData(result => { });
        }

        private void Reset(Action<bool> callback) // обнуление графика нагрузки
        {
            // Wraps the controller's ResetMethod in a MethodExecute task; callback gets true only
            // when every reported code is Ok.
            MethodExecute task = new MethodExecute(((Engine.Model.UserLoadProfile.Controller)this.Controller).ResetMethod);

            TaskManager.AddTask(task, err =>
            {
                List<BrareLix.Tasks.DlmsTaskError> errList = ((List<BrareLix.Tasks.DlmsTaskError>)err).Where(e => e != BrareLix.Tasks.DlmsTaskError.Ok).ToList();

                if (errList.Count == 0)
                {
                    callback.Invoke(true);
                }
                else
                {
                    callback.Invoke(false);
                }
            });
        }
        private void Capture(Action<bool> callback) //Захват средних значений
        {
            // Runs the controller's CaptureMethod with the same Ok-only success rule as Reset.
            MethodExecute task = new MethodExecute(((Engine.Model.UserLoadProfile.Controller)this.Controller).CaptureMethod);

            TaskManager.AddTask(task, err =>
            {
                List<BrareLix.Tasks.DlmsTaskError> errList = ((List<BrareLix.Tasks.DlmsTaskError>)err).Where(e => e != BrareLix.Tasks.DlmsTaskError.Ok).ToList();

                if (errList.Count == 0)
                {
                    callback.Invoke(true);
                }
                else
                {
                    callback.Invoke(false);
                }
            });
        }



        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Exports the page's own grid as shown, unlike the accumulator page, which builds its
            // grid from field text.
            ExcelHelper.ExportToExcelFile(this.dataGrid, "Профиль энергии 1");
        }
    }
}
