/*
 * WPF page code-behind for the reactive power journal, which lets the user choose a period, read
 * matching records from the meter and export them to Excel. The period combo box writes the start
 * and end pickers, and readData sends those values as the bounds of a ReadListObjects task. The
 * journal controller's Collection is shared: its GuiModel is the grid's DataContext, and after a
 * read with no errors the controller flows data into the work model and then into the backup. The
 * reset button asks for confirmation, then queues a reset method call followed by a new read.
 */
using BrareLix.Engine.Model.Journals.ReactivePowerJournal;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Логика взаимодействия для ReactivePowerJournalNEW.xaml
    /// </summary>
    public partial class ReactivePowerJournalNEW : ExtendedPage
    {
        /// <summary>
        /// Stored as the base controller type; the handlers below cast it to the reactive-power
        /// Controller before using Collection, ResetMethod and the flow methods.
        /// </summary>
        public override Engine.BaseController Controller { get; set; } = new Engine.Model.Journals.ReactivePowerJournal.Controller();

        private static GuiModel guiModel = (GuiModel)Engine.Model.Journals.ReactivePowerJournal.Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Engine.Model.Journals.ReactivePowerJournal.Collection.MeterModel;

        public ReactivePowerJournalNEW()
        {
            InitializeComponent();

            // The page shows whatever the shared GuiModel holds, so a successful read is reflected
            // through binding.
            mainGrid.DataContext = Engine.Model.Journals.ReactivePowerJournal.Collection.GuiModel;

            foreach (var value in Engine.Model.Journals.ReactivePowerJournal.Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(value);
            }
            // Index 4 is the fifth value taken from ComboBoxPeriodProfileDayProfile.Values, in the
            // order that collection yields them.
            ComboBoxPeriods.SelectedIndex = 4;

            // Start is midnight three days back and end is the last millisecond of today.
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            DateTime now = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
        }

        public override void ReadData()
        {
            this.readData(result => { });
        }

        /// <summary>
        /// The callback receives true or false once the queued task reports its error list.
        /// </summary>
        private void readData(Action<bool> callback)
        {
            var controller = (Engine.Model.Journals.ReactivePowerJournal.Controller)this.Controller;

            // Convert.ToDateTime maps an empty picker value (null) to DateTime.MinValue, so an
            // unset start reads from the earliest date.
            ReadListObjects task = new ReadListObjects(
                controller.Collection,
                Convert.ToDateTime(dateTimePickerStart.Value),
                Convert.ToDateTime(dateTimePickerEnd.Value)
                );

            TaskManager.AddTask(
                task,
                err =>
                {
                    // Any entry other than NoError marks the read failed and leaves the models
                    // untouched.
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
                    {
                        // Order matters: the backup is filled from the work model, so the work
                        // model must be updated first.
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
            // Nothing is queued if the user declines the confirmation dialog.
            if (!MsgHelper.OpenContinueResetWindow()) return;

            // Both tasks are only queued here; the read is added right after the reset without
            // waiting for its result.
            this.Reset(result => { });
            this.readData(result => { });
        }

        private void Reset(Action<bool> callback)
        {
            var controller = (Engine.Model.Journals.ReactivePowerJournal.Controller)Controller;
            var task = new MethodExecute(controller.ResetMethod);
            TaskManager.AddTask(
                task,
                err =>
                {
                    // An error list with no entries counts as success.
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
                        callback(true);
                    else
                        callback(false);
                }
            );
        }
        /// <summary>
        /// Visibility and end time are reset before the switch, so leaving "all records" shows the
        /// pickers again and restores today's end.
        /// </summary>
        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.dateTimePickerStart.Visibility = Visibility.Visible;
            this.dateTimePickerEnd.Visibility = Visibility.Visible;
            DateTime now = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
            // Cases match the displayed text, so renaming an item in the data source stops its
            // case from matching and only the reset above applies.
            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    {
                        DateTime dateTime = DateTime.Now.AddDays(-1);
                        dateTimePickerStart.Value = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
                        // Both bounds fall on yesterday: for a run on 10 March the range is 9
                        // March 00:00:00 to 23:59:59.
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
                        // On 31 August, AddMonths(-6) gives 28 February (the day is clamped), and
                        // the start then becomes 1 February.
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
                        // For all records, the range becomes MinValue to MaxValue and the pickers
                        // are hidden, since their values no longer mean a chosen period.
                        this.dateTimePickerStart.Visibility = Visibility.Hidden;
                        this.dateTimePickerEnd.Visibility = Visibility.Hidden;
                        dateTimePickerEnd.Value = DateTime.MaxValue;
                        dateTimePickerStart.Value = DateTime.MinValue;
                        return;
                    }
                case "Пользовательский":
                    {
                        // For the custom case the start is five days before today, and the end
                        // keeps the value set before the switch.
                        dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                        return;
                    }
                default:
                    return;
            }
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Exports dataGrid under the title meaning "Tangent journal".
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал тангенса");
        }
    }
}
