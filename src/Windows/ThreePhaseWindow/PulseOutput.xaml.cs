/*
 * Shows and exchanges the three-phase meter's pulse-output mode, meaning what the right and left
 * LEDs output. The page binds to the pulse-output model's own GuiModel, registers a read task and
 * a write task over its controller's collection, then starts a read. A completed exchange whose
 * errors are all Success moves the values into the work model and then into the backup.
 * GetCreatedDatagrid exports the two combo box selections.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using BrareLix.Engine;
using BrareLix.Tasks;
using BrareLix.Windows.ControlConfig;
using ModelPulseOutput = BrareLix.Engine.Model._3Ph.PulseOutput;

namespace BrareLix.Windows.ThreePhaseWindow
{
    /// <summary>
    /// Режим работы импульсного выхода: что выводят правый и левый светодиоды.
    /// </summary>
    public partial class PulseOutput : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new ModelPulseOutput.Controller();

        public PulseOutput()
        {
            InitializeComponent();
            // Binds the page to the GuiModel of the pulse-output model's Collection.
            DataContext = ModelPulseOutput.Collection.GuiModel;

            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
            ReadData();
        }

        public override void ReadData()
        {
            var controller = (ModelPulseOutput.Controller)Controller;
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // An empty error list also passes; any entry other than Success leaves the model
                // as it was.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        public override void WriteData()
        {
            var controller = (ModelPulseOutput.Controller)Controller;
            TaskManager.AddTask(WriteTasks, (err) =>
            {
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
            // The values are the combo boxes' displayed text, so the export matches the screen
            // even before a write.
            dataGrid.Items.Add(new Pair<string, string>("Правый светодиод:", rightLEDcmbBox.Text));
            dataGrid.Items.Add(new Pair<string, string>("Левый светодиод:", leftLEDcmbBox.Text));
            return dataGrid;
        }
    }
}
