/*
 * A WPF page for a network quality log: the user picks a date range, either from a period combo
 * box or with two date pickers, and a read task fetches the log records for that range. On
 * success, the controller moves the data from its Gx model into its work model and then into its
 * backup, in that order. A reset button runs the controller's reset method after a confirmation
 * and then queues a fresh read. The grid can also be exported to an Excel file.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Xceed.Wpf.Toolkit;
using BrareLix.Engine;
using BrareLix.Engine.Model.NetworkQualityLog;
using BrareLix.HelperClasses;
using BrareLix.Tasks;

namespace BrareLix.Windows.PowerQuality
{
    /// <summary>
    /// Логика взаимодействия для NetworkQualityLogNew.xaml
    /// </summary>
    public partial class NetworkQualityLogNew : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Engine.Model.NetworkQualityLog.Controller();

        public NetworkQualityLogNew()
        {
            InitializeComponent();
            MaimGrid_Network.DataContext = Collection.GuiModel;

            foreach (var period in Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(period);
            }

            // The pickers are assigned after the index, so the starting range is from midnight
            // three days back to the last millisecond of today.
            ComboBoxPeriods.SelectedIndex = 4;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            dateTimePickerEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 999);
        }

        public override void ReadData()
        {
            // The success flag passed to the callback is discarded here.
            readData(result => { });
        }

        private void readData(Action<bool> callback)
        {
            // The range is read from the pickers at call time, so it reflects whatever the period
            // selection last wrote into them.
            var controller = (Controller)Controller;
            var readTask = new ReadListObjects(
                controller.Collection,
                Convert.ToDateTime(dateTimePickerStart.Value),
                Convert.ToDateTime(dateTimePickerEnd.Value));

            // The task reports a list of DlmsTaskError values, and a single entry other than
            // NoError makes the whole read count as failed, skipping the model updates.
            TaskManager.AddTask(readTask, err => {
                var tasksErrors = (err as System.Collections.Generic.List<DlmsTaskError>).Where(e => e != DlmsTaskError.NoError).ToList();

                if (tasksErrors.Count == 0)
                {
                    // The Gx data must reach the work model first, so that the backup taken next
                    // holds the records just read.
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

        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            dateTimePickerStart.Visibility = System.Windows.Visibility.Visible;
            dateTimePickerEnd.Visibility = System.Windows.Visibility.Visible;

            // The end is reset to the end of today for every period, and only the previous-day and
            // all-records cases overwrite it.
            DateTime now = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);

            // The match is on the item's display text, so an item whose text matches no case
            // leaves the start picker unchanged.
            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Пользовательский":
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
                case "Текущие сутки":
                    DateTime currentDay = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(currentDay.Year, currentDay.Month, currentDay.Day, 0, 0, 0);
                    break;
                case "Предыдущие сутки":
                    DateTime previousDay = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(previousDay.Year, previousDay.Month, previousDay.Day, 0, 0, 0);
                    // This end has no milliseconds, unlike the other end values, which run to
                    // 23:59:59.999.
                    dateTimePickerEnd.Value = new DateTime(previousDay.Year, previousDay.Month, previousDay.Day, 23, 59, 59);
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
                    var last30days  = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(last30days.Year, last30days.Month, last30days.Day, 0, 0, 0);
                    break;
                case "Последние 3 месяца":
                    var last3Mouths = DateTime.Now.AddMonths(-3);
                    // Month periods start on the first of the month, e.g. on 15 March,
                    // AddMonths(-3) gives 15 December, and the start becomes 1 December 00:00.
                    dateTimePickerStart.Value = new DateTime(last3Mouths.Year, last3Mouths.Month, 1, 0, 0, 0);
                    break;
                case "Последние 6 месяцев":
                    var last6Mouths = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(last6Mouths.Year, last6Mouths.Month, 1, 0, 0, 0);
                    break;
                case "Все записи":
                    // Hiding the pickers and setting them to DateTime.MinValue and
                    // DateTime.MaxValue passes an unbounded range to the next read.
                    dateTimePickerStart.Visibility = System.Windows.Visibility.Collapsed;
                    dateTimePickerEnd.Visibility = System.Windows.Visibility.Collapsed;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
            }
        }

        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            if (!MsgHelper.OpenContinueResetWindow())
            {
                return;
            }

            // The reread is added right after the reset task, not from its callback, and both
            // results are ignored.
            Reset(result => { });
            readData(result => { });

        }
        private void Reset(Action<bool> callback)
        {
            // MethodExecute wraps the controller's ResetMethod, so it runs through the same task
            // queue and error list as the reads.
            var resetTask = new MethodExecute(((Controller)Controller).ResetMethod);

            TaskManager.AddTask(resetTask, err => {
                var tasksErrors = (err as System.Collections.Generic.List<DlmsTaskError>).Where(e => e != DlmsTaskError.NoError).ToList();

                if (tasksErrors.Count == 0)
                {
                    callback(true);
                }
                else
                {
                    callback(false);

                }
            });
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // This exports the rows bound to dataGrid under the given sheet title.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал качества сети");
        }

    }
}
