/*
 * Shows a meter journal page whose records are read for the date range held in two date-time
 * pickers, and a period combo box fills those pickers. ReadData and the reset button queue tasks
 * on TaskManager. When a read's error list holds only Ok, the controller runs its two flow steps
 * so the grid bound through GuiModel can show the result. readData takes whatever the pickers hold
 * at the moment it is queued, so the period handler decides the range. The grid can also be
 * exported to an Excel file.
 */
using System.Linq;
using System.Windows;
using BrareLix.Engine;
using System;
using BrareLix.Tasks;
using System.Collections.Generic;
using BrareLix.Engine.Model.Journals.SelfDiagnosticsJournal;
using Xceed.Wpf.Toolkit;
using BrareLix.HelperClasses;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Логика взаимодействия для SelfDiagnosticsJournalNew.xaml
    /// </summary>
    public partial class SelfDiagnosticsJournalNEW : ExtendedPage
    {
        /// <summary>
        /// Static, so the cast from Collection runs once at type initialization and is shared by
        /// every page; a model of another type would throw there.
        /// </summary>
        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;
        
        /// <summary>
        /// Each page gets its own Controller; the methods below cast it back with as, so assigning
        /// another BaseController type would leave them with null.
        /// </summary>
        public override BaseController Controller { get; set; } = new Controller();
        public SelfDiagnosticsJournalNEW()
        {
            InitializeComponent();
            mainGrid.DataContext = Collection.GuiModel;

            foreach (string param in Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(param);
            }
            // Which period index 4 means depends on the enumeration order of the values above; if
            // the selection handler runs on this assignment, the picker values set next overwrite
            // its range.
            ComboBoxPeriods.SelectedIndex = 4;

            // Default range: midnight three days ago to the last millisecond of today, so a page
            // opened at 14:05 reads from 00:00 three days back through 23:59:59.999 today.
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            DateTime DtEnd = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(DtEnd.Year, DtEnd.Month, DtEnd.Day, 23, 59, 59, 999);
        }

        public override void ReadData()
        {
            // The success flag is dropped, so callers of ReadData cannot tell whether the read
            // worked.
            readData((bool result) =>
            {
            });
        }

        private void readData(Action<bool> callback)
        {
            Controller controller = Controller as Controller;
            // Convert.ToDateTime turns an empty picker value into DateTime.MinValue.
            ReadListObjects taskReadListObjects = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));

            TaskManager.AddTask(taskReadListObjects, (object err) =>
            {
                // Success means every entry is Ok, and an empty list also counts as success; the
                // cast throws if the task reports anything other than a List<DlmsTaskError>.
                if (((List<DlmsTaskError>)err).Where((e) => { return e != DlmsTaskError.Ok; }).ToList().Count == 0)
                {
                    // Both flow steps run only after a clean read and in this order; on any error
                    // neither runs and the callback gets false.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);

                }
                else callback(false);

            });
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is queued unless the user confirms the reset dialog.
            if (!MsgHelper.OpenContinueResetWindow()) return;
            // Reset and the re-read are queued back to back with callbacks that ignore the result,
            // so the read is queued whether or not the reset succeeds.
            Reset((bool result) =>
            {
            });
            readData((bool result) =>
            {
            });
        }

        private void Reset(Action<bool> callback)
        {
            // Wraps the controller's ResetMethod in a task, and the same all-Ok rule as readData
            // sets the callback flag.
            MethodExecute taskReset = new MethodExecute((Controller as Controller).ResetMethod);
            TaskManager.AddTask(taskReset, (object err) =>
            {
                if (((List<DlmsTaskError>)err).Where((e) => { return e != DlmsTaskError.Ok; }).ToList().Count == 0)
                {
                    callback(true);
                }
                else callback(false);
            });
        }

        private void ComboBoxPeriods_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Showing both pickers on every change undoes the hiding done by the all-records case.
            dateTimePickerStart.Visibility = System.Windows.Visibility.Visible;
            dateTimePickerEnd.Visibility = System.Windows.Visibility.Visible;


            DateTime DtEnd = DateTime.Now;
            // The end becomes today's last millisecond, and only the previous-day case replaces
            // it.
            dateTimePickerEnd.Value = new DateTime(DtEnd.Year, DtEnd.Month, DtEnd.Day, 23, 59, 59, 999);

            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                // Previous day runs from yesterday's midnight to 23:59:59, without the
                // milliseconds used elsewhere.
                case "Предыдущие сутки":
                    DateTime DtPrevDate = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(DtPrevDate.Year, DtPrevDate.Month, DtPrevDate.Day, 0, 0, 0);
                    dateTimePickerEnd.Value = new DateTime(DtPrevDate.Year, DtPrevDate.Month, DtPrevDate.Day, 23, 59, 59);
                    break;
                case "Текущие сутки":
                    DateTime DtCurDate = DateTime.Now;
                    dateTimePickerStart.Value = new DateTime(DtCurDate.Year, DtCurDate.Month, DtCurDate.Day, 0, 0, 0);
                    break;
                case "Последние 3 суток":
                    DateTime Dt3day = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(Dt3day.Year, Dt3day.Month, Dt3day.Day, 0, 0, 0);
                    break;
                case "Последние 7 суток":
                    DateTime Dt7day = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(Dt7day.Year, Dt7day.Month, Dt7day.Day, 0, 0, 0);
                    break;
                case "Последние 30 суток":
                    DateTime Dt30day = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(Dt30day.Year, Dt30day.Month, Dt30day.Day, 0, 0, 0);
                    break;
                // Month cases start on the 1st: on the 20th of month M the start is the 1st of
                // month M−3 at midnight, and AddMonths carries the step into the prior year when
                // needed.
                case "Последние 3 месяца":
                    DateTime Dt3month = DateTime.Now.AddMonths(-3);
                    dateTimePickerStart.Value = new DateTime(Dt3month.Year, Dt3month.Month, 1, 0, 0, 0);
                    break;
                case "Последние 6 месяцев":
                    DateTime Dt6month = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(Dt6month.Year, Dt6month.Month, 1, 0, 0, 0);
                    break;
                // Hides the pickers and widens the range to the whole DateTime span, so the read
                // asks for every record.
                case "Все записи":
                    dateTimePickerStart.Visibility = System.Windows.Visibility.Hidden;
                    dateTimePickerEnd.Visibility = System.Windows.Visibility.Hidden;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // Custom starts five days before today's midnight and keeps today's end for
                    // the user to edit.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
                // Unmatched text keeps the old start and only resets the end.
                default:
                    break;
            }
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал самодиагностики");
        }
    }
}
