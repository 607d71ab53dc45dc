/*
 * Shows the load relay blocker log read from the meter for a chosen date range, and lets the user
 * reset the log and export the grid to Excel. Choosing a period fills the start and end pickers.
 * readData sends those values to a ReadListObjects task on TaskManager, and only an error-free
 * result triggers the controller's flow steps. Reset asks for confirmation, queues the
 * controller's reset method and immediately queues a new read, without waiting for the reset
 * result.
 */
using System;
using System.Linq;
using BrareLix.Engine.Model.Journals.LoadRelayBlockerLog;
using BrareLix.Tasks;
using BrareLix.HelperClasses;
using System.Collections.Generic;

namespace BrareLix.Windows.Events {
    /// <summary>
    /// Interaction logic for LoadRelayBlockerLogNEW.xaml
    /// </summary>
    public partial class LoadRelayBlockerLogNEW : ExtendedPage {
        private readonly static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private readonly static MeterModel meterModel = (MeterModel)Collection.MeterModel;

        /// <summary>
        /// A new Controller per page; readData and Reset cast this back to Controller, so replacing
        /// it with another BaseController subtype would throw InvalidCastException there.
        /// </summary>
        public override Engine.BaseController Controller { get; set; } = new Controller();

         public LoadRelayBlockerLogNEW() {
            InitializeComponent();
            mainGrid.DataContext = Collection.GuiModel;
            foreach (var text in Data.ComboBoxPeriodProfileDayProfile.Values) {
                ComboBoxPeriods.Items.Add(text);
            }
            // The start value assigned right after replaces the one from the selected period,
            // giving three days back on first display.
            ComboBoxPeriods.SelectedIndex = 4;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            var now = DateTime.Now;
            // Using 23:59:59.999 covers every record stamped today up to the last millisecond.
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Считать данные по нажанию ЛКМ в списке страниц 
        /// </summary>
        public override void ReadData() {
            // The result is discarded; page-list reads only refresh the data.
            readData((result) => { });
        }

        private void readData(Action<bool> callback) {
            var controller = (Controller)Controller;
            // The pickers are read when the task is built; the "Все записи" choice supplies
            // DateTime.MinValue and DateTime.MaxValue here.
            var task = new ReadListObjects(
                controller.Collection,
                Convert.ToDateTime(dateTimePickerStart.Value),
                Convert.ToDateTime(dateTimePickerEnd.Value)
            );
            TaskManager.AddTask(task, (err) => {
                // Any code other than DlmsTaskError.None marks failure; an empty list passes as
                // success.
                var list = ((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList();
                if (list.Count == 0) {
                    // Runs only when there are no errors, Gx to work model before work to backup;
                    // otherwise both steps are skipped.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);
                }
                else {
                    callback(false);
                }
            });
        }

        private void BtnResetMounthPower_Click(object sender, System.Windows.RoutedEventArgs e) {
            // подтвердить сброс
            if (!MsgHelper.OpenContinueResetWindow()) {
                return;
            }
            // The read is queued right after the reset with both results ignored, so it does not
            // depend on the reset succeeding.
            Reset((result) => { });
            // Считать журнал
            readData((result) => { });
        }
        
        private void ComboBoxPeriods_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            dateTimePickerStart.Visibility = System.Windows.Visibility.Visible;
            dateTimePickerEnd.Visibility = System.Windows.Visibility.Visible;
            var now = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 999);
            // Matching is by label text from Data.ComboBoxPeriodProfileDayProfile; an unknown
            // label keeps the current start and today's end.
            switch (ComboBoxPeriods.SelectedItem.ToString()) {
                case "Предыдущие сутки":
                    var yesterday = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
                    // Yesterday's range ends at 23:59:59, with no milliseconds, unlike the default
                    // end set above.
                    dateTimePickerEnd.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 23, 59, 59);
                    break;
                case "Текущие сутки":
                    var today = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
                    break;
                case "Последние 3 суток":
                    var Last3Days = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(Last3Days.Year, Last3Days.Month, Last3Days.Day, 0, 0, 0);
                    break;
                case "Последние 7 суток":
                    var Last7Days = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(Last7Days.Year, Last7Days.Month, Last7Days.Day, 0, 0, 0);
                    break;
                case "Последние 30 суток":
                    var Last30Days = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(Last30Days.Year, Last30Days.Month, Last30Days.Day, 0, 0, 0);
                    break;
                case "Последние 3 месяца":
                    var Last3Monts = DateTime.Now.AddMonths(-3);
                    // Start is pinned to day 1, e.g. on 31 Aug AddMonths(-3) gives 31 May, so the
                    // start becomes 1 May 00:00.
                    dateTimePickerStart.Value = new DateTime(Last3Monts.Year, Last3Monts.Month, 1, 0, 0, 0);
                    break;
                case "Последние 6 месяцев":
                    var Last6Monts = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(Last6Monts.Year, Last6Monts.Month, 1, 0, 0, 0);
                    break;
                case "Все записи":
                    // The pickers are hidden since all records need no user-entered bounds.
                    dateTimePickerStart.Visibility = System.Windows.Visibility.Collapsed;
                    dateTimePickerEnd.Visibility = System.Windows.Visibility.Collapsed;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // A five-day start is set as a starting point, and the pickers remain visible
                    // for editing.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Сброс данных журнала
        /// </summary>
        /// <param name="callback"></param>
        private void Reset(Action<bool> callback) {
            // ResetMethod runs as a queued task, so it is serialised with reads through
            // TaskManager.
            var task = new MethodExecute(((Controller)Controller).ResetMethod);
            TaskManager.AddTask(task, (err) => {
                var list = ((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList();
                if (list.Count == 0) {
                    callback(true);
                }
                else {
                    callback(false);
                }
            });
        }

        private void ExportExcel(object sender, System.Windows.RoutedEventArgs e) {
            // Exports the current grid contents under a fixed title for this log.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал блокиратора реле");
        }
        
    }
}
