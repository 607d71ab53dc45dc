/*
 * Shows and exports the current unbalance settings, which are bound through the GUI model. The
 * constructor registers one read task and one write task over the controller's collection, then
 * reads at once. ReadData and WriteData queue their task on the shared task manager. Only when
 * every result is success do the values move from the Gx objects to the work model, then to the
 * backup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using BrareLix.Engine;
using BrareLix.Engine.Model.CurrentUnbalanceControlModell;
using BrareLix.Tasks;

namespace BrareLix.Windows.ControlConfig
{
    /// <summary>
    /// Контроль небаланса токов: порог и продолжительность.
    /// </summary>
    public partial class CurrentUnbalanceControl : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Controller();

        public CurrentUnbalanceControl()
        {
            InitializeComponent();
            DataContext = Collection.GuiModel;

            // Both tasks are added before ReadData runs, so the first read already has them.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
            ReadData();
        }

        public override void ReadData()
        {
            var controller = (Controller)Controller;
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // Every spelling of success in DlmsTaskError is 0, so NONE passes too. With
                // results {NONE, ERROR_READ}, one entry fails and both models keep their old
                // values. An empty list passes.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        public override void WriteData()
        {
            var controller = (Controller)Controller;
            TaskManager.AddTask(WriteTasks, (err) =>
            {
                // After a write the same two steps run in the same order, so the backup is taken
                // from the Gx objects as they stand after the write.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        public override DataGrid GetCreatedDatagrid()
        {
            var dataGrid = new DataGrid();
            dataGrid.Columns.Add(new DataGridTextColumn() { Header = "Наименование", Binding = new Binding("Name") });
            dataGrid.Columns.Add(new DataGridTextColumn() { Header = "Значение", Binding = new Binding("Value") });
            // Rows come from the text boxes, so the export shows what is on screen, whether
            // written or not.
            dataGrid.Items.Add(new Pair<string, string>("Порог дифференциального тока, мА:", porogBox.Text));
            dataGrid.Items.Add(new Pair<string, string>("Продолжительность превышения порога, с:", porogTimeBox.Text));
            return dataGrid;
        }
    }
}
