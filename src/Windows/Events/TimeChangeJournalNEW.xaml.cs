/*
 * Shows a meter journal page whose records are read for the date range held in two date-time
 * pickers, and a period combo box fills those pickers. ReadData queues a read on TaskManager and,
 * on an all-Ok result, runs the controller's two flow steps so the grid bound through GuiModel can
 * show the records. The reset button asks for confirmation, then queues the controller's reset
 * method and a fresh read. The grid can also be exported to an Excel file.
 */
using System.Linq;
using System.Windows;
using BrareLix.Engine;
using System;
using BrareLix.Tasks;
using System.Collections.Generic;
using BrareLix.Engine.Model.Journals.TimeChangeJournal;
using Xceed.Wpf.Toolkit;
using BrareLix.HelperClasses;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Логика взаимодействия для TimeChangeJournalNew.xaml
    /// </summary>
    public partial class TimeChangeJournalNew : ExtendedPage
    {
        /// <summary>
        /// Static fields are cast once when the type is initialized and shared by all instances; a
        /// mismatched model type throws at that point.
        /// </summary>
        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;

        /// <summary>
        /// A new Controller per page, read back with as below, so a property set to any other
        /// BaseController type gives those methods null.
        /// </summary>
        public override BaseController Controller { get; set; } = new Controller();

        public TimeChangeJournalNew()
        {
            InitializeComponent();

            mainGrid.DataContext = Collection.GuiModel;

            foreach (string param in Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(param);
            }
            // Index 4 picks whichever period sits fifth in the dictionary's enumeration; any range
            // the handler sets for it is replaced by the two picker assignments that follow.
            ComboBoxPeriods.SelectedIndex = 4;

            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            DateTime DtEnd = DateTime.Now;
            // Adding 23:59:59.999 to today's date makes the end cover the whole current day.
            dateTimePickerEnd.Value = new DateTime(DtEnd.Year, DtEnd.Month, DtEnd.Day, 23, 59, 59, 999);
        }

        public override void ReadData()
        {
            // The bool result is ignored here.
            readData((bool result) =>
            {
            });
        }

        private void readData(Action<bool> callback)
        {
            Controller controller = Controller as Controller;
            // An empty picker value converts to DateTime.MinValue, so the task still gets a date.
            ReadListObjects taskReadListObjects = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));

            TaskManager.AddTask(taskReadListObjects, (object err) =>
            {
                // Any entry other than Ok marks failure; an empty list passes, and a non-list
                // result makes the cast throw.
                if (((List<DlmsTaskError>)err).Where((e) => { return e != DlmsTaskError.Ok; }).ToList().Count == 0)
                {
                    // Runs only on success, first the transfer into the work model and then the
                    // one to backup; on failure the callback gets false and neither runs.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);

                }
                else callback(false);

            });
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            // A declined confirmation leaves the journal untouched.
            if (!MsgHelper.OpenContinueResetWindow()) return;
            // Both tasks are queued right away and neither callback checks its flag, so the
            // re-read goes ahead even if the reset reports errors.
            Reset((bool result) =>
            {
            });
            readData((bool result) =>
            {
            });
        }

        private void Reset(Action<bool> callback)
        {
            // The reset task uses the same all-Ok test as the read to decide the callback's flag.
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
            // Restores picker visibility first, since the all-records case may have hidden them.
            dateTimePickerStart.Visibility = System.Windows.Visibility.Visible;
            dateTimePickerEnd.Visibility = System.Windows.Visibility.Visible;


            DateTime DtEnd = DateTime.Now;
            // Each selection first sets the end to today's 23:59:59.999, which most cases keep.
            dateTimePickerEnd.Value = new DateTime(DtEnd.Year, DtEnd.Month, DtEnd.Day, 23, 59, 59, 999);

            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                // The one case that also moves the end, to yesterday at 23:59:59 with zero
                // milliseconds.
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
                // Rounds back to the 1st of the month: on the 20th of month M the start is the 1st
                // of month M−3 at midnight, moving into the prior year when the month count wraps.
                case "Последние 3 месяца":
                    DateTime Dt3month = DateTime.Now.AddMonths(-3);
                    dateTimePickerStart.Value = new DateTime(Dt3month.Year, Dt3month.Month, 1, 0, 0, 0);
                    break;
                case "Последние 6 месяцев":
                    DateTime Dt6month = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(Dt6month.Year, Dt6month.Month, 1, 0, 0, 0);
                    break;
                // Hidden pickers with the full MinValue to MaxValue span make the read cover every
                // record.
                case "Все записи":
                    dateTimePickerStart.Visibility = System.Windows.Visibility.Hidden;
                    dateTimePickerEnd.Visibility = System.Windows.Visibility.Hidden;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // Custom starts five days before today's midnight and keeps today's end for
                    // the user to adjust.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
                // Unmatched text keeps the old start and only resets the end.
                default:
                    break;
            }
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Exports the grid's contents under the Russian title of the time-change journal.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал коррекции времени");
        }

    }
}
