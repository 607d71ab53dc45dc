/*
 * Code-behind for a WPF page that reads a journal from a meter over a chosen date range, shows it
 * in a grid, and can reset it or export it to Excel. The period combo box fills the two date
 * pickers. readData passes the pickers' range to a ReadListObjects task queued on TaskManager.
 * When the task completes with no errors, the controller copies the read objects into its work
 * model and then into its backup. Reset queues a device method call through the same TaskManager
 * path, and the reset button queues a reread right after it.
 */
using BrareLix.Engine;
using AmperageJournalModel = BrareLix.Engine.Model.Journals.AmperageJournal;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Gurux.DLMS.Objects.Enums;
using System.Dynamic;
using System.Windows.Controls.Primitives;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Interaction logic for AmperageJournalNEW.xaml
    /// </summary>
    public partial class AmperageJournalNEW : ExtendedPage
    {

        /// <summary>
        /// Controller instance that holds the object collection read by readData and the
        /// ResetMethod invoked by Reset; both methods cast it back to the journal-specific
        /// Controller type.
        /// </summary>
        public override BaseController Controller { get; set; } = new AmperageJournalModel.Controller();


        public AmperageJournalNEW()
        {
            this.InitializeComponent();

            // The grid binds to the shared static GuiModel of the journal collection, so every
            // instance of this page shows the same model.
            MaimGrid_AmperageJournal.DataContext = AmperageJournalModel.Collection.GuiModel;

            foreach (var item in AmperageJournalModel.Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(item);
            }
            // The lines after this overwrite whatever range a selection handler set, so the page
            // opens with midnight three days ago through today at 23:59:59.999.
            ComboBoxPeriods.SelectedIndex = 4;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            DateTime dateNow = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Static, so the cast runs once when the type is first initialized and throws
        /// InvalidCastException if the collection's GuiModel is of another type.
        /// </summary>
        private static AmperageJournalModel.GuiModel guiModel = (AmperageJournalModel.GuiModel)AmperageJournalModel.Collection.GuiModel;

        private static AmperageJournalModel.MeterModel meterModel = (AmperageJournalModel.MeterModel)AmperageJournalModel.Collection.MeterModel;

        public override void ReadData()
        {
            // Fire-and-forget read: the success flag passed to the callback is discarded.
            readData((bool result) => { });
        }

        private void readData(Action<bool> callback)
        {
            var controller = (AmperageJournalModel.Controller)this.Controller;
            // Captures the picker values when the task is built, so later picker changes don't
            // affect a queued read; a null Value converts to DateTime.MinValue.
            ReadListObjects Task = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));

            TaskManager.AddTask(Task, (err) =>
            {
                // Success means every reported error is None; an empty error list also counts as
                // success.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    // Order matters: the backup is copied from the work model that the first call
                    // has just filled.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();

                    callback(true);

                }
                else callback(false);
            });
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            if (!MsgHelper.OpenContinueResetWindow())
            {
                return;
            }
            // Both tasks are queued back to back without waiting for the reset callback, so the
            // reread follows the reset only as far as TaskManager runs tasks in the order they
            // were added.
            Reset((bool result) => { });
            readData((bool result) => { });
        }
        private void Reset(Action<bool> callback)
        {
            var controller = (AmperageJournalModel.Controller)this.Controller;
            MethodExecute Task = new MethodExecute(controller.ResetMethod);

            TaskManager.AddTask(Task, (err) =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0) callback(true);
                else callback(false);
            });
        }

        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Pickers are shown again and the end is set to the end of today first, so each case
            // below only changes what differs; a label that matches no case leaves the start
            // unchanged.
            this.dateTimePickerStart.Visibility = Visibility.Visible;
            this.dateTimePickerEnd.Visibility = Visibility.Visible;
            DateTime dateNow = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 23, 59, 59, 999);
            // SelectedItem must be non-null here, since its text picks the case.
            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    {
                        DateTime newDate = DateTime.Now.AddDays(-1);
                        // Whole previous day: run on day 15 at 10:00, start is day 14 at 00:00 and
                        // end is day 14 at 23:59:59, with no milliseconds, unlike the default end.
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, newDate.Day, 0, 0, 0);
                        dateTimePickerEnd.Value = new DateTime(newDate.Year, newDate.Month, newDate.Day, 23, 59, 59);
                        return;
                    }
                case "Текущие сутки":
                    {
                        DateTime newDate = DateTime.Now;
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, newDate.Day, 0, 0, 0);
                        return;
                    }
                case "Последние 3 суток":
                    {
                        DateTime newDate = DateTime.Now.AddDays(-3);
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, newDate.Day, 0, 0, 0);
                        return;
                    }
                case "Последние 7 суток":
                    {
                        DateTime newDate = DateTime.Now.AddDays(-7);
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, newDate.Day, 0, 0, 0);
                        return;
                    }
                case "Последние 30 суток":
                    {
                        DateTime newDate = DateTime.Now.AddDays(-30);
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, newDate.Day, 0, 0, 0);
                        return;

                    }
                case "Последние 3 месяца":
                    {
                        // Month-based ranges snap to the first of the month: run on the 20th of
                        // month 5, AddMonths(-3) gives month 2, so the start is the 1st of month 2
                        // at 00:00.
                        DateTime newDate = DateTime.Now.AddMonths(-3);
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, 1, 0, 0, 0);
                        return;

                    }
                case "Последние 6 месяцев":
                    {
                        DateTime newDate = DateTime.Now.AddMonths(-6);
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, 1, 0, 0, 0);
                        return;
                    }
                case "Все записи":
                    {
                        // The widest range, MinValue to MaxValue, is used and the pickers are
                        // hidden because their values no longer mean a user choice.
                        this.dateTimePickerStart.Visibility = Visibility.Hidden;
                        this.dateTimePickerEnd.Visibility = Visibility.Hidden;
                        dateTimePickerEnd.Value = DateTime.MaxValue;
                        dateTimePickerStart.Value = DateTime.MinValue;
                        return;
                    }
                case "Пользовательский":
                    {
                        // Seeds a starting point of five days before today for the user to edit;
                        // the end stays at the end of today.
                        dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                        return;
                    }
            }
        }
        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Exports the rows currently in dataGrid, together with the page's journal title.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал токов");
        }
    }
}
