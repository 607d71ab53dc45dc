/*
 * Shows the meter's voltage journal in a WPF window, where the user picks a period, reads records
 * for that date range through the task queue, exports the grid to Excel or resets the journal. The
 * combo box is filled from shared period texts and its selection handler converts the chosen text
 * into start and end picker values. ReadData and the reset button queue a ReadListObjects task
 * built from the pickers, and the controller's flow steps run only when every returned error is
 * Success. The grid binds to a public static model, which Clear also writes, so all instances
 * share one model.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model.Journals.VoltageJournal;
using BrareLix.HelperClasses;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BrareLix.Tasks;
using VoltageJournal = BrareLix.Engine.Model.Journals.VoltageJournal.Collection;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Логика взаимодействия для VoltageJournalNEW.xaml
    /// </summary>
    public partial class VoltageJournalNEW
    {
        /// <summary>
        /// Each window has its own controller; the private methods cast it back to Controller for
        /// Collection, the flow steps and ResetMethod, so another BaseController type here makes
        /// those casts throw.
        /// </summary>
        public override BaseController Controller { get; set; } = new Controller();


        /// <summary>
        /// Public and static, so every instance of this window and any outside caller share one
        /// model; the grid's DataContext and Clear both use it.
        /// </summary>
        public static GuiModel guiModel = (GuiModel)VoltageJournal.GuiModel;
        private static readonly MeterModel meterModel = (MeterModel)VoltageJournal.MeterModel;
        public VoltageJournalNEW()
        {
            InitializeComponent();
            MaimGrid_VoltageJournal.DataContext = guiModel;


            // These texts must match the case labels in ComboBoxPeriods_SelectionChanged exactly;
            // an unmatched text only moves the end picker to today's end.
            foreach (string field in Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                this.ComboBoxPeriods.Items.Add(field);
            }

            // Changing the index raises SelectionChanged, so the handler sets both pickers first;
            // the lines below then overwrite them with midnight three days back to today at
            // 23:59:59.999.
            ComboBoxPeriods.SelectedIndex = 4;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            var curDateTime = DateTime.Now;

            dateTimePickerEnd.Value = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, 23, 59, 59, 999);
        }

        public override void ReadData()
        {
            // The callback ignores whether the read succeeded.
            readData((result) => { });
        }
        /// <summary>
        /// Because the model is static, emptying RecordCount affects every open instance of this
        /// window.
        /// </summary>
        public void Clear()
        {
            guiModel.RecordCount = "";
        }

        private void readData(Action<bool> callback)
        {
            var _controller = (Controller)Controller;
            // Start and end are taken from the pickers when the task is built, so later picker
            // changes do not alter a queued read.
            var task = new ReadListObjects(_controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));
            TaskManager.AddTask(task, (err) =>
            {
                // The callback's argument is cast to a list of DlmsTaskError; success means no
                // entry differs from Success, which an empty list also satisfies.
                if (((System.Collections.Generic.List<DlmsTaskError>)err)
                     .Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    // Both flow steps run in this order, and only after a fully successful read;
                    // on failure neither is called.
                    _controller.FlowFromGxToWorkModel();
                    _controller.FlowFromWorkToBackup();

                    callback(true);
                    return;
                }
                callback(false);
            });
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            // If the user declines the reset dialog, neither the reset nor the read is queued.
            if (!MsgHelper.OpenContinueResetWindow())
                return;

            // The read is queued immediately after the reset, without waiting for the reset's
            // callback, and neither callback uses its result.
            Reset((result) => { });

            readData((result) => { });
        }

        private void Reset(Action<bool> callback)
        {
            var task = new MethodExecute(((Controller)Controller).ResetMethod);
            TaskManager.AddTask(task, (err) =>
            {
                // Success requires every error entry to equal Success; the result goes only to the
                // callback and no model is changed here.
                if (((System.Collections.Generic.List<DlmsTaskError>)err)
                     .Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    callback(true);
                    return;
                }
                callback(false);
            });
        }
        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Pickers are made visible before the switch so that leaving the all-records choice
            // brings them back.
            dateTimePickerStart.Visibility = Visibility.Visible;
            dateTimePickerEnd.Visibility = Visibility.Visible;

            var curDateTime = DateTime.Now;
            // Default end for all cases is today at 23:59:59.999; only previous-day and
            // all-records overwrite it.
            dateTimePickerEnd.Value = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, 23, 59, 59, 999);

            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Текущие сутки":
                    var now = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                    break;
                case "Предыдущие сутки":
                    // Example: at 09:00 on 1 March in a non-leap year this yields 28 February
                    // 00:00:00 to 28 February 23:59:59.
                    var prev = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(prev.Year, prev.Month, prev.Day, 0, 0, 0);
                    dateTimePickerEnd.Value = new DateTime(prev.Year, prev.Month, prev.Day, 23, 59, 59);
                    break;
                case "Последние 3 суток":
                    // The day cases subtract N days and truncate to midnight; the 7-day case at
                    // 09:00 on 10 April starts at 3 April 00:00.
                    var last3 = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(last3.Year, last3.Month, last3.Day, 0, 0, 0);
                    break;
                case "Последние 7 суток":
                    var last7 = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(last7.Year, last7.Month, last7.Day, 0, 0, 0);
                    break;
                case "Последние 30 суток":
                    var last30 = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(last30.Year, last30.Month, last30.Day, 0, 0, 0);
                    break;
                case "Последние 3 месяца":
                    var last3month = DateTime.Now.AddMonths(-3);
                    // Starts on the 1st of the month N months back: from 20 August, AddMonths(-6)
                    // gives 20 February, so the start is 1 February 00:00.
                    dateTimePickerStart.Value = new DateTime(last3month.Year, last3month.Month, 1, 0, 0, 0);
                    break;
                case "Последние 6 месяцев":
                    var last6month = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(last6month.Year, last6month.Month, 1, 0, 0, 0);
                    break;
                case "Все записи":
                    // Both pickers are hidden and the range becomes DateTime.MinValue to
                    // DateTime.MaxValue, the widest span the type allows.
                    dateTimePickerStart.Visibility = Visibility.Collapsed;
                    dateTimePickerEnd.Visibility = Visibility.Collapsed;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // Start moves to midnight five days ago; the end stays at today's end.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;

            }
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Exports the records currently shown in the grid under a fixed title text.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал напряжений");
        }
    }
}
