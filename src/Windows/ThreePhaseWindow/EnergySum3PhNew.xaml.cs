/*
 * Shows the three-phase meter's energy registers: active and reactive energy, import and export,
 * as totals, per tariff and per phase. The constructor binds CommonGrid to the shared GuiModel and
 * registers a read task and a write task over the controller's collection. It does not start a
 * read itself. ReadData and WriteData queue those tasks; when every reported error equals NONE,
 * the controller moves the values into the work model and then into the backup. GetCreatedDatagrid
 * exports the four energy rows as a nine-column grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using BrareLix.Engine;
using BrareLix.Engine.Model._3Ph.EnergySum3Ph;
using BrareLix.Tasks;

namespace BrareLix.Windows.ThreePhaseWindow
{
    /// <summary>
    /// Общие накопители трёхфазного счётчика: суммы и тарифы, и нарастающие итоги по фазам.
    /// </summary>
    public partial class EnergySum3PhNew : ExtendedPage
    {
        /// <summary>
        /// ReadData and WriteData cast this property back to this exact type, so any other
        /// BaseController assigned here throws InvalidCastException.
        /// </summary>
        public override BaseController Controller { get; set; } = new Engine.Model._3Ph.EnergySum3Ph.Controller();

        public EnergySum3PhNew()
        {
            InitializeComponent();

            CommonGrid.DataContext = Collection.GuiModel;

            readTasks.Add(new ReadListObjects(Controller.Collection));
            // The constructor queues no read, so until ReadData is called the page shows whatever
            // GuiModel already holds.
            writeTasks.Add(new WriteListObjects(Controller.Collection));
        }

        public override void ReadData()
        {
            var controller = (Engine.Model._3Ph.EnergySum3Ph.Controller)Controller;

            TaskManager.AddTask(ReadTasks, err =>
            {
                // An empty error list also counts as success; any other value in the list skips
                // both flows.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NONE).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        public override void WriteData()
        {
            var controller = (Engine.Model._3Ph.EnergySum3Ph.Controller)Controller;

            TaskManager.AddTask(WriteTasks, err =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NONE).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        public override DataGrid GetCreatedDatagrid()
        {
            // Used without a cast, so its declared type must expose every energy property that the
            // rows below read.
            var model = Collection.GuiModel;
            DataGrid newDataGrid = new DataGrid();
            // Each column binds by name to a property of the anonymous row objects below; a path
            // with no matching property leaves that column blank.
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Параметр", Binding = new Binding("Param") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Суммарная", Binding = new Binding("Sum") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф1", Binding = new Binding("Tariff1") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф2", Binding = new Binding("Tariff2") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф3", Binding = new Binding("Tariff3") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф4", Binding = new Binding("Tariff4") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Фаза А", Binding = new Binding("PhaseA") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Фаза B", Binding = new Binding("PhaseB") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Фаза C", Binding = new Binding("PhaseC") });

            // Row values are copied when the export runs. For example, the A+ row takes
            // ActiveEnegryImportSum as Sum, ActiveEnergyImportT1 to T4 as the tariffs, and
            // ActiveEnergyItogPhA, PhB and PhC Import as the phases.
            newDataGrid.Items.Add(new { Param = "Активная энергия (А+), кВт*ч", Sum = model.ActiveEnegryImportSum, Tariff1 = model.ActiveEnergyImportT1, Tariff2 = model.ActiveEnergyImportT2, Tariff3 = model.ActiveEnergyImportT3, Tariff4 = model.ActiveEnergyImportT4, PhaseA = model.ActiveEnergyItogPhAImport, PhaseB = model.ActiveEnergyItogPhBImport, PhaseC = model.ActiveEnergyItogPhCImport });
            newDataGrid.Items.Add(new { Param = "Активная энергия (А-), кВт*ч", Sum = model.ActiveEnegryExportSum, Tariff1 = model.ActiveEnergyExportT1, Tariff2 = model.ActiveEnergyExportT2, Tariff3 = model.ActiveEnergyExportT3, Tariff4 = model.ActiveEnergyExportT4, PhaseA = model.ActiveEnergyItogPhAExport, PhaseB = model.ActiveEnergyItogPhBExport, PhaseC = model.ActiveEnergyItogPhCExport });
            // The reactive rows follow the same layout, with import first and export second.
            newDataGrid.Items.Add(new { Param = "Реактивная энергия (R+), кВАр*ч", Sum = model.ReactiveEnegryImportSum, Tariff1 = model.ReactiveEnergyImportT1, Tariff2 = model.ReactiveEnergyImportT2, Tariff3 = model.ReactiveEnergyImportT3, Tariff4 = model.ReactiveEnergyImportT4, PhaseA = model.ReactiveEnergyItogPhAImport, PhaseB = model.ReactiveEnergyItogPhBImport, PhaseC = model.ReactiveEnergyItogPhCImport });
            newDataGrid.Items.Add(new { Param = "Реактивная энергия (R-), кВАр*ч", Sum = model.ReactiveEnegryExportSum, Tariff1 = model.ReactiveEnergyExportT1, Tariff2 = model.ReactiveEnergyExportT2, Tariff3 = model.ReactiveEnergyExportT3, Tariff4 = model.ReactiveEnergyExportT4, PhaseA = model.ReactiveEnergyItogPhAExport, PhaseB = model.ReactiveEnergyItogPhBExport, PhaseC = model.ReactiveEnergyItogPhCExport });

            return newDataGrid;
        }
    }
}
