/*
 * WPF page that reads a day-profile record list from the meter for a chosen date range, lets the
 * user reset or capture that profile, and exports the shown grid to Excel. The period combo box
 * fills the two date pickers, and readData turns their values into a date-bounded read task for
 * the TaskManager. Reset and Capture each queue a method-execute task on the same controller, then
 * queue a fresh read. Every task callback counts errors other than DlmsTaskError.None and reports
 * success only when there are none.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model;
using BrareLix.Engine.Model.DayProfile;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BrareLix.Windows.Energy
{
    /// <summary>
    /// Логика взаимодействия для DayProfileNewPage.xaml
    /// </summary>
    public partial class DayProfileNewPage : ExtendedPage
    {
        /// <summary>
        /// Each page instance creates its own controller, and every task the page queues runs
        /// against this controller's Collection.
        /// </summary>
        public override BaseController Controller { get; set; } = new Engine.Model.DayProfile.Controller();
        /// <summary>
        /// Static fields are cast once per type from the shared Collection models, so all instances
        /// of the page share these objects. The cast throws if the stored model has another type.
        /// </summary>
        private static Engine.Model.DayProfile.GuiModel guiModel = (Engine.Model.DayProfile.GuiModel)Engine.Model.DayProfile.Collection.GuiModel;
        private static Engine.Model.DayProfile.MeterModel meterModel = (Engine.Model.DayProfile.MeterModel)Engine.Model.DayProfile.Collection.MeterModel;
        public DayProfileNewPage()
        {
            InitializeComponent();
            CommonGrid.DataContext = Engine.Model.DayProfile.Collection.GuiModel;
            foreach (var item in Engine.Model.DayProfile.Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(item);
            }
            ComboBoxPeriods.SelectedIndex = 4;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            DateTime now = DateTime.Now;
            // End of today with milliseconds, e.g. 23:59:59.999, so records from the last second
            // of the day are inside the range.
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
            // These tasks are built without dates. readData does not use them and builds its own
            // date-bounded task instead.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
        }
        public override void ReadData()
        {
            readData((result) =>
            {
            });
        }
        private void readData(Action<bool> callback)
        {
            Engine.Model.DayProfile.Controller controller = (Engine.Model.DayProfile.Controller)Controller;
            // Convert.ToDateTime turns a null picker value into DateTime.MinValue. For "Все
            // записи" the bounds are DateTime.MinValue and DateTime.MaxValue.
            ReadListObjects readTask = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));
            TaskManager.AddTask(readTask, err =>
            {
                // An empty error list also counts as success. The cast throws if the callback
                // passes anything other than a List<DlmsTaskError>.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    // Only on success are the read results moved into the work model and then
                    // copied to backup, in that order. On failure the models are left untouched.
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
        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            dateTimePickerStart.Visibility = Visibility.Visible;
            dateTimePickerEnd.Visibility = Visibility.Visible;
            DateTime now = DateTime.Now;
            // The end is reset to the end of today on every selection, so most cases below change
            // only the start. The previous-day case and "Все записи" also overwrite the end.
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    {
                        DateTime previousDate = DateTime.Now.AddDays(-1);
                        dateTimePickerStart.Value = new DateTime(previousDate.Year, previousDate.Month, previousDate.Day, 0, 0, 0);
                        // This end has no milliseconds (23:59:59.000), unlike the end-of-today
                        // value set above.
                        dateTimePickerEnd.Value = new DateTime(previousDate.Year, previousDate.Month, previousDate.Day, 23, 59, 59);
                        break;
                    }
                case "Текущие сутки":
                    {
                        DateTime today = DateTime.Now;
                        dateTimePickerStart.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 3 суток":
                    {
                        DateTime last3Days = DateTime.Now.AddDays(-3);
                        dateTimePickerStart.Value = new DateTime(last3Days.Year, last3Days.Month, last3Days.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 7 суток":
                    {
                        DateTime last7Days = DateTime.Now.AddDays(-7);

                        dateTimePickerStart.Value = new DateTime(last7Days.Year, last7Days.Month, last7Days.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 30 суток":
                    {
                        DateTime last30Days = DateTime.Now.AddDays(-30);
                        dateTimePickerStart.Value = new DateTime(last30Days.Year, last30Days.Month, last30Days.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 3 месяца":
                    {
                        DateTime last3Months = DateTime.Now.AddMonths(-3);
                        // The range starts at the first day of the month three months back. For
                        // example, a date in month 5 gives day 1 of month 2 at midnight, and a
                        // date in month 1 gives day 1 of month 10 of the previous year.
                        dateTimePickerStart.Value = new DateTime(last3Months.Year, last3Months.Month, 1, 0, 0, 0);
                        break;
                    }
                case "Все записи":
                    {
                        // The pickers are hidden and the widest possible range is stored, so the
                        // read is not bounded by date.
                        dateTimePickerStart.Visibility = Visibility.Hidden;
                        dateTimePickerEnd.Visibility = Visibility.Hidden;
                        dateTimePickerEnd.Value = DateTime.MaxValue;
                        dateTimePickerStart.Value = DateTime.MinValue;
                        break;
                    }
                case "Пользовательский":
                    {
                        // The custom case only presets the start five days back from midnight
                        // today. The user is expected to adjust both pickers.
                        dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                        break;
                    }
            }
        }
        private void BtnResetProfile_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is queued unless the user confirms in the reset dialog.
            if (!MsgHelper.OpenContinueResetWindow())
            {
                return;
            }
            // Dispatcher.Invoke runs the delegate synchronously on the UI thread. Reset only
            // queues its task and returns without waiting for the result.
            Application.Current.Dispatcher.Invoke(delegate
            {
                Reset(delegate (bool result)
                {
                    if (result)
                    {
                        // Both buttons are enabled only after the task succeeds. On failure the
                        // flags keep their current values.
                        guiModel.IsEnableReset = true;
                        guiModel.IsEnableCapture = true;
                    }
                });
            });
            // The read is queued right after the reset task, without waiting for the reset
            // callback.
            readData((result) =>
            {
            });
        }

        private void BtnCaptureProfile_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                Capture(delegate (bool result)
                {
                    if (result)
                    {
                        guiModel.IsEnableReset = true;
                        guiModel.IsEnableCapture = true;
                    }
                });
            });
            readData((result) =>
            {
            });
        }
        private void Reset(Action<bool> callback)
        {
            // The controller's ResetMethod is wrapped as a method call for the TaskManager.
            // Capture builds the same kind of task from CaptureMethod.
            MethodExecute writeTask = new MethodExecute(((Engine.Model.DayProfile.Controller)Controller).ResetMethod);
            TaskManager.AddTask(writeTask, err =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    callback.Invoke(true);
                }
                else
                {
                    callback.Invoke(false);
                }
            });
        }
        private void Capture(Action<bool> callback)
        {
            MethodExecute writeTask = new MethodExecute(((Engine.Model.DayProfile.Controller)Controller).CaptureMethod);
            TaskManager.AddTask(writeTask, err =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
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
            // Exports whatever rows dataGrid currently shows under the given title, so the export
            // matches the last completed read.
            ExcelHelper.ExportToExcelFile(dataGrid,"Суточный профиль");
        }
    }
}
