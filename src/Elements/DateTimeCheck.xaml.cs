/*
 * Shows the meter's clock and time zone on a WPF page and lets the user read them from the meter
 * or write them back. The constructor fills the time-zone combo box, binds the page grid to a GUI
 * model shared by every instance, and registers one read task and one write task over the
 * controller's object collection before the first read. Reads and writes are queued on the shared
 * task manager. When a queued batch reports no errors, the controller copies data from the Gx
 * layer into the work model and then into the backup. The set-current-time button puts the PC's
 * local time into the GUI model and then writes it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using BrareLix.Windows;
using BrareLix.Tasks;
using BrareLix.Engine;

namespace BrareLix.Elements
{
    /// <summary>
    /// Логика взаимодействия для DateTimeCheck.xaml
    /// </summary>
    public partial class DateTimeCheck : ExtendedPage
    {
        /// <summary>
        /// Both models are static, so every DateTimeCheck page shares the same GUI and meter model
        /// objects taken from the model collection.
        /// </summary>
        private static BrareLix.Engine.Model.DateTimeCheck.GuiModel guiModel = (BrareLix.Engine.Model.DateTimeCheck.GuiModel)BrareLix.Engine.Model.DateTimeCheck.Collection.GuiModel;
        private static BrareLix.Engine.Model.DateTimeCheck.MeterModel meterModel = (BrareLix.Engine.Model.DateTimeCheck.MeterModel)BrareLix.Engine.Model.DateTimeCheck.Collection.MeterModel;

        public override BrareLix.Engine.BaseController Controller { get; set; } = new BrareLix.Engine.Model.DateTimeCheck.Controller();

        public DateTimeCheck()
        {
            InitializeComponent();

            // Only the dictionary's values are added, in enumeration order; the keys are not
            // stored in the combo box.
            foreach (string zoneLabel in BrareLix.Engine.Model.DateTimeCheck.Data.clockZoneDictionary.Values)
            {
                TimeZoneCB.Items.Add(zoneLabel);
            }

            CommonGrid.DataContext = guiModel;
            readTasks.Add(new ReadListObjects(this.Controller.Collection));
            writeTasks.Add(new WriteListObjects(this.Controller.Collection));
            ReadData();

            // dtNow shows the PC's local time when the page is built, whatever the read's outcome.
            dtNow.Value = System.DateTime.Now;
        }

        public override void ReadData()
        {
            // The empty callback ignores the success flag, and dtNow is updated whether or not the
            // read succeeds.
            readData(result => { });
            dtNow.Value = System.DateTime.Now;
        }

        public override void WriteData()
        {
            writeData(result => { });
            dtNow.Value = System.DateTime.Now;
        }

        public override System.Windows.Controls.DataGrid GetCreatedDatagrid()
        {
            DataGrid settingsDataGrid = new DataGrid();

            // The columns bind to the Name and Value properties of the anonymous objects added in
            // the loop below.
            settingsDataGrid.Columns.Add(new DataGridTextColumn { Header = "Наименование", Binding = new Binding("Name") });
            settingsDataGrid.Columns.Add(new DataGridTextColumn { Header = "Значение", Binding = new Binding("Value") });

            List<object[]> registerList = new List<object[]>
            {
                new object[] { "Дата и время на счётчике:", clockDt.Value.ToString() },
                new object[] { "Часвовой пояс:", this.TimeZoneCB.Text }
            };

            foreach (object[] row in registerList)
            {
                settingsDataGrid.Items.Add(new { Name = row[0], Value = row[1] });
            }

            return settingsDataGrid;
        }

        private void readData(System.Action<bool> callback)
        {
            var controller = (BrareLix.Engine.Model.DateTimeCheck.Controller)this.Controller;
            ExtendedPage.TaskManager.AddTask(ReadTasks, (err) =>
            {
                // A batch counts as successful only when every entry in the error list is NONE, so
                // an empty list also counts as success. The cast assumes the task manager passes a
                // List<DlmsTaskError>.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NONE).ToList().Count == 0)
                {
                    // Order matters: the work model is refreshed from the Gx objects first, so the
                    // backup then receives the freshly read values.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();

                    callback(true);
                    return;
                }

                // On any error the models are left untouched and the callback gets false.
                callback(false);
            });
        }

        private void writeData(System.Action<bool> callback)
        {
            var controller = (BrareLix.Engine.Model.DateTimeCheck.Controller)this.Controller;
            ExtendedPage.TaskManager.AddTask(WriteTasks, (err) =>
            {
                // Same success rule as readData; a failed write leaves the work and backup models
                // unchanged.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NONE).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        private void CurrentTimeSetClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Uses local PC time, not UTC, so the written clock follows the PC's own time zone.
            guiModel.ClockDT = System.DateTime.Now;
            this.WriteData();
        }
    }
}
