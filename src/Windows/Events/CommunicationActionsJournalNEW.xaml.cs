/*
 * Code-behind for a WPF page that shows a meter's communication-event journal over a date range,
 * with reset and Excel export. A period choice sets the start and end pickers, and readData reads
 * the journal for that range. It builds a ReadListObjects task from the controller's collection
 * and the pickers, then queues it on TaskManager. On an error-free result it moves the data from
 * the read objects into the work model and then into the backup. The reset button queues the
 * controller's ResetMethod and then a fresh read.
 */
using BrareLix.Engine;
using CommunicationActionsJournalModel = BrareLix.Engine.Model.Journals.CommunicationActionsJournal;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Interaction logic for CommunicationActionsJournalNEW.xaml
    /// </summary>
    public partial class CommunicationActionsJournalNEW : ExtendedPage
    {

        /// <summary>
        /// Holds the collection that ReadListObjects fills and the ResetMethod used by Reset; code
        /// below casts it to the concrete journal Controller.
        /// </summary>
        public override BaseController Controller { get; set; } = new CommunicationActionsJournalModel.Controller();

        public CommunicationActionsJournalNEW()
        {
            this.InitializeComponent();

            // The DataContext is the journal's static GuiModel, which every instance of this page
            // shares.
            this.mainGrid.DataContext = CommunicationActionsJournalModel.Collection.GuiModel;
            foreach (var item in CommunicationActionsJournalModel.Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                ComboBoxPeriods.Items.Add(item);
            }
            // Whatever the selected period set, the next three lines replace the range, so the
            // page starts with midnight three days ago through today at 23:59:59.999.
            ComboBoxPeriods.SelectedIndex = 4;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            DateTime dateNow = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Static fields cast once during type initialization; a GuiModel or MeterModel of another
        /// type makes that initialization throw.
        /// </summary>
        private static CommunicationActionsJournalModel.GuiModel guiModel = (CommunicationActionsJournalModel.GuiModel)CommunicationActionsJournalModel.Collection.GuiModel;

        private static CommunicationActionsJournalModel.MeterModel meterModel = (CommunicationActionsJournalModel.MeterModel)CommunicationActionsJournalModel.Collection.MeterModel;

        public override void ReadData()
        {
            // The callback ignores its result, so a caller of ReadData gets no signal of failure.
            readData((bool result) => { });
        }

        private void readData(Action<bool> callback)
        {
            var controller = (CommunicationActionsJournalModel.Controller)this.Controller;
            // The range is taken from the pickers at this moment; a null picker Value becomes
            // DateTime.MinValue through Convert.ToDateTime.
            ReadListObjects Task = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));

            TaskManager.AddTask(Task, (err) =>
            {
                // Filters out None entries; any remaining entry means the read failed and no model
                // is updated.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    // Gx objects go to the work model before the backup, because the backup copy
                    // is taken from the work model.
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
            // The reread is queued straight after the reset instead of from its callback, so it
            // relies on TaskManager running the tasks in the order added.
            Reset((bool result) => { });
            readData((bool result) => { });
        }

        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resetting visibility and the end to today at 23:59:59.999 up front undoes the
            // all-records case and sets the default end for the other cases.
            this.dateTimePickerStart.Visibility = Visibility.Visible;
            this.dateTimePickerEnd.Visibility = Visibility.Visible;
            DateTime dateNow = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 23, 59, 59, 999);
            // The switch compares the selected item's text with fixed labels, so SelectedItem must
            // not be null; unknown labels keep the previous start.
            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    {
                        DateTime newDate = DateTime.Now.AddDays(-1);
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, newDate.Day, 0, 0, 0);
                        // Previous-day case sets both ends: at 09:00 on day 8, the range is day 7
                        // from 00:00 to 23:59:59.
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
                        // Day-count cases move the start back N days and truncate it to midnight:
                        // at 18:30 on day 10, the 3-day case starts at day 7 at 00:00.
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
                        DateTime newDate = DateTime.Now.AddMonths(-3);
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, 1, 0, 0, 0);
                        return;

                    }
                case "Последние 6 месяцев":
                    {
                        DateTime newDate = DateTime.Now.AddMonths(-6);
                        // The 6-month start is the first of the month: on the 12th of month 8 it
                        // becomes the 1st of month 2 at 00:00.
                        dateTimePickerStart.Value = new DateTime(newDate.Year, newDate.Month, 1, 0, 0, 0);
                        return;
                    }
                case "Все записи":
                    {
                        this.dateTimePickerStart.Visibility = Visibility.Hidden;
                        this.dateTimePickerEnd.Visibility = Visibility.Hidden;
                        // Full range from MinValue to MaxValue, with the pickers hidden since they
                        // no longer reflect a chosen span.
                        dateTimePickerEnd.Value = DateTime.MaxValue;
                        dateTimePickerStart.Value = DateTime.MinValue;
                        return;
                    }
                case "Пользовательский":
                    {
                        // Custom range starts five days before today and keeps the default end for
                        // the user to adjust.
                        dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                        return;
                    }
            }
        }

        private void Reset(Action<bool> callback)
        {
            var controller = (CommunicationActionsJournalModel.Controller)this.Controller;
            // Wraps the controller's ResetMethod in a MethodExecute task so it runs through the
            // same TaskManager queue as reads.
            MethodExecute Task = new MethodExecute(controller.ResetMethod);

            TaskManager.AddTask(Task, (err) =>
            {
                // Same success rule as readData: only an error list with no non-None entries
                // reports true.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.None).ToList().Count == 0) callback(true);
                else callback(false);
            });
        }
        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Writes the grid's current rows to an Excel file under the communication-events
            // title.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал комм.событий");
        }
    }

}
