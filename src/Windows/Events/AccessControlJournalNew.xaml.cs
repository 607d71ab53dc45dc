/*
 * Reads the meter's access control journal for a chosen date range, lets the user reset the
 * journal, and exports the shown rows to Excel. The period combo box fills the two date pickers,
 * and readData passes their values to a ReadListObjects task over the controller's collection.
 * When the TaskManager reports that every step succeeded, the controller moves the values from the
 * Gx objects into the work model and then into the backup. The reset button asks for confirmation,
 * queues the controller's reset method and then queues a fresh read.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model.Journals.AccessControlJournal;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Логика взаимодействия для AccessControlJournalNew.xaml
    /// </summary>
    public partial class AccessControlJournalNew : ExtendedPage
    {
        /// <summary>
        /// Every use below casts this back to the journal Controller, because ResetMethod,
        /// Collection and the flow methods come from that concrete type.
        /// </summary>
        public override BaseController Controller { get; set; } = new Engine.Model.Journals.AccessControlJournal.Controller();

        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;

        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;

        public AccessControlJournalNew()
        {
            InitializeComponent();

            mainGrid.DataContext = Collection.GuiModel;

            foreach (var item in Data.ComboBoxPeriodProfileDayProfile.Values)
                ComboBoxPeriods.Items.Add(item);

            ComboBoxPeriods.SelectedIndex = 4;
            // Default range runs from midnight three days ago to the last millisecond of today.
            // For example, at 15:30 on 10 March it is 7 March 00:00 to 10 March 23:59:59.999.
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            var date = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);
        }



        public override void ReadData()
        {
            // The success flag is ignored here; nothing on the page reacts to a failed read.
            readData(result =>
            {
            });
        }


        private void readData(Action<bool> callback)
        {
            var controller = (Engine.Model.Journals.AccessControlJournal.Controller)Controller;

            // The picker values become the range bounds. For "Все записи" they are
            // DateTime.MinValue and DateTime.MaxValue, so every record falls inside the range.
            var readTask = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));

            TaskManager.AddTask(readTask,
                err =>
                {
                    // Success means no entry other than Success is in the returned list. [Success,
                    // Success] passes, [Success, x] fails for any other x, and an empty list also
                    // passes.
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                    {
                        // The Gx-to-work step runs first, so the backup taken next holds the
                        // values just read.
                        controller.FlowFromGxToWorkModel();
                        controller.FlowFromWorkToBackup();
                        callback(true);
                    }
                    else
                        callback(false);
                });
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            // If the user declines, no task is queued and nothing is read.
            if (!MsgHelper.OpenContinueResetWindow())
                return;

            // The reset and the read are queued in this order. The read is not started from the
            // reset's callback, and both results are dropped.
            Reset(res => { });

            readData(res => { });
        }


        private void Reset(Action<bool> callback)
        {
            var task = new MethodExecute(((Engine.Model.Journals.AccessControlJournal.Controller)Controller).ResetMethod);

            TaskManager.AddTask(task, err =>
            {
                // Only the error list is checked. Nothing is copied into the models, because a
                // method call returns no object values here.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    callback(true);
                }
                else
                    callback(false);
            });
        }

        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Visibility and the end bound are restored on every change, so leaving "Все записи"
            // brings the pickers back and replaces DateTime.MaxValue with today's end.
            dateTimePickerStart.Visibility = Visibility.Visible;
            dateTimePickerEnd.Visibility = Visibility.Visible;
            var date = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);

            // Cases are matched by the item's display text. Text that matches no case keeps both
            // pickers visible and only moves the end to today.
            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    {
                        var dt = DateTime.Now.AddDays(-1);
                        dateTimePickerStart.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                        // This is the only case that also moves the end bound, to yesterday
                        // 23:59:59 with no milliseconds.
                        dateTimePickerEnd.Value = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
                        break;
                    }
                case "Текущие сутки":
                    {
                        var dt = DateTime.Now;
                        dateTimePickerStart.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 3 суток":
                    {
                        // At 15:30 on 10 March the start becomes 7 March 00:00. The time is cut
                        // off, not kept.
                        var dt = DateTime.Now.AddDays(-3);
                        dateTimePickerStart.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 7 суток":
                    {
                        var dt = DateTime.Now.AddDays(-7);
                        dateTimePickerStart.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 30 суток":
                    {
                        var dt = DateTime.Now.AddDays(-30);
                        dateTimePickerStart.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                        break;
                    }
                case "Последние 3 месяца":
                    {
                        // Month ranges start on the first of the month. On 10 March, AddMonths(-3)
                        // gives 10 December, so the start is 1 December 00:00.
                        var dt = DateTime.Now.AddMonths(-3);
                        dateTimePickerStart.Value = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
                        break;
                    }
                case "Последние 6 месяцев":
                    {
                        var dt = DateTime.Now.AddMonths(-6);
                        dateTimePickerStart.Value = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
                        break;
                    }
                case "Все записи":
                    {
                        dateTimePickerStart.Visibility = Visibility.Hidden;
                        dateTimePickerEnd.Visibility = Visibility.Hidden;
                        dateTimePickerEnd.Value = DateTime.MaxValue;
                        dateTimePickerStart.Value = DateTime.MinValue;
                        break;
                    }
                case "Пользовательский":
                    {
                        // Gives a starting point of five days back at midnight, which the user is
                        // then free to edit.
                        dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                        break;
                    }
                default:
                    break;
            }
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Exports the rows of dataGrid under the title "Журнал контроля доступа".
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал контроля доступа");
        }
    }
}
