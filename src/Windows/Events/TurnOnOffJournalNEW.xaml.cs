/*
 * Shows the meter's on/off journal in a WPF window, where the user picks a period, reads the
 * records for that date range through the task queue, exports the grid to Excel or resets the
 * journal. The period combo box is filled from shared period texts, and its selection handler
 * turns the chosen text into start and end picker values. ReadData and the reset button both queue
 * a ReadListObjects task built from the two pickers, and the controller's two flow steps run only
 * when every returned error is Success. Reset queues a MethodExecute on the controller's
 * ResetMethod and then queues a read straight after it.
 */
namespace BrareLix.Windows.Events
{
    using Engine;
    using Engine.Model.Journals.TurnOnOffJournal;
    using BrareLix.HelperClasses;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Tasks;
    using TurnOnOffJournal = Engine.Model.Journals.TurnOnOffJournal.Collection;

    /// <summary>
    /// Журнал вкл-выкл
    /// </summary>
    public partial class TurnOnOffJournalNEW
    {
        /// <summary>
        /// Each window gets its own controller; the private methods cast it back to Controller to
        /// reach Collection, the flow steps and ResetMethod, so any other BaseController assigned
        /// here makes those casts throw InvalidCastException.
        /// </summary>
        public override BaseController Controller { get; set; } = new Controller();

        private static readonly GuiModel guiModel = (GuiModel)TurnOnOffJournal.GuiModel;
        private static readonly MeterModel meterModel = (MeterModel)TurnOnOffJournal.MeterModel;
        public TurnOnOffJournalNEW()
        {
            InitializeComponent();

            // Bindings inside the main grid resolve against the journal collection's shared
            // GuiModel object.
            MainGrid_TurnOnOffJournal.DataContext = TurnOnOffJournal.GuiModel;


            // The switch in ComboBoxPeriods_SelectionChanged matches on these exact texts, so an
            // entry with no matching case only moves the end picker to today's end.
            foreach (string field in Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                this.ComboBoxPeriods.Items.Add(field);
            }

            // Setting the index raises SelectionChanged, so the handler fills both pickers first;
            // the next lines then overwrite them with midnight three days back to today at
            // 23:59:59.999.
            ComboBoxPeriods.SelectedIndex = 4;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);

            var curDateTime = DateTime.Now;

            dateTimePickerEnd.Value = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, 23, 59, 59, 999);


        }

        public override void ReadData()
        {
            // The success flag passed to the callback is discarded here.
            readData((result) => { });
        }

        private void readData(Action<bool> callback)
        {
            var _controller = (Controller)Controller;
            // The range is read from the pickers at call time, so it reflects the last period
            // selection or manual edit.
            var task = new ReadListObjects(_controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));
            TaskManager.AddTask(task, (err) =>
            {
                // The callback's argument is cast to a list of DlmsTaskError; the read counts as
                // successful only when no entry differs from Success, which also holds for an
                // empty list.
                if (((System.Collections.Generic.List<DlmsTaskError>)err)
                    .Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    // The two flow steps run in this order and only after a fully successful read;
                    // on any error neither runs.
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
            // Nothing is queued unless the user confirms in the reset dialog.
            if (!MsgHelper.OpenContinueResetWindow())
                return;

            // The read is queued right after the reset without waiting for the reset's callback,
            // and both callbacks ignore their result.
            Reset((result) => { });

            readData((result) => { });
        }

        private void Reset(Action<bool> callback)
        {
            var task = new MethodExecute(((Controller)Controller).ResetMethod);
            TaskManager.AddTask(task, (err) =>
            {
                // Same success rule as in readData; the flag goes only to the callback and no
                // model is touched here.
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
            // Both pickers are shown again first because the all-records case collapses them and
            // they must reappear for any other period.
            dateTimePickerStart.Visibility = Visibility.Visible;
            dateTimePickerEnd.Visibility = Visibility.Visible;

            var curDateTime = DateTime.Now;
            // This end value holds for every case except previous-day and all-records, which
            // replace it.
            dateTimePickerEnd.Value = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, 23, 59, 59, 999);

            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Текущие сутки":
                    var now = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                    break;
                case "Предыдущие сутки":
                    // Example: at 10:00 on 15 March the range becomes 14 March 00:00:00 to 14
                    // March 23:59:59, with no milliseconds on the end.
                    var prev = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(prev.Year, prev.Month, prev.Day, 0, 0, 0);
                    dateTimePickerEnd.Value = new DateTime(prev.Year, prev.Month, prev.Day, 23, 59, 59);
                    break;
                case "Последние 3 суток":
                    // Day cases go back N calendar days to midnight; at 10:00 on 15 March this
                    // gives 12 March 00:00 to 15 March 23:59:59.999.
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
                    // Month cases start on the 1st of the month N months back: on 31 May
                    // AddMonths(-3) gives the last day of February, then the day becomes 1, so the
                    // start is 1 February 00:00.
                    dateTimePickerStart.Value = new DateTime(last3month.Year, last3month.Month, 1, 0, 0, 0);
                    break;
                case "Последние 6 месяцев":
                    var last6month = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(last6month.Year, last6month.Month, 1, 0, 0, 0);
                    break;
                case "Все записи":
                    // The pickers are hidden and the range is set to the widest span DateTime
                    // allows.
                    dateTimePickerStart.Visibility = Visibility.Collapsed;
                    dateTimePickerEnd.Visibility = Visibility.Collapsed;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // Starts at midnight five days before today; the end stays at today's end.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;

            }
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // The displayed grid is exported under a fixed title text.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал вкл-выкл");
        }
    }
}
