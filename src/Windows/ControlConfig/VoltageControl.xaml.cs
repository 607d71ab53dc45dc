/*
 * A voltage-threshold settings page that binds its controls to the shared voltage-control GUI
 * model and reads from the meter on construction. Read and write requests go through TaskManager.
 * When every task reports OK, the controller moves the values from the Gx objects into the work
 * model and then into the backup. GetCreatedDatagrid turns the current text-box values into a
 * labelled two-column table. Typed input in the text boxes is limited to digits.
 */
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace BrareLix.Windows.ControlConfig
{
    public partial class VoltageControl : ExtendedPage
    {
        public override Engine.BaseController Controller { get; set; } = new Engine.Model.VoltageControlModel.Controller();
        /// <summary>
        /// These casts run when the class is first initialized; if Collection exposes a different
        /// model type, the cast fails and the class cannot be initialized.
        /// </summary>
        private static Engine.Model.VoltageControlModel.GuiModel guiModel = (Engine.Model.VoltageControlModel.GuiModel)Engine.Model.VoltageControlModel.Collection.GuiModel;
        private static Engine.Model.VoltageControlModel.MeterModel meterModel = (Engine.Model.VoltageControlModel.MeterModel)Engine.Model.VoltageControlModel.Collection.MeterModel;
        public VoltageControl()
        {
            InitializeComponent();
            CommonGrid.DataContext = Engine.Model.VoltageControlModel.Collection.GuiModel;
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
            // ReadData runs only after both task lists are filled, so the read has the
            // ReadListObjects task to submit.
            ReadData();
        }

        public override void ReadData()
        {
            readData((bool result) =>
            {
            });
        }

        public override void WriteData()
        {
            writeData((bool result) =>
            {
            });
        }

        public override DataGrid GetCreatedDatagrid()
        {
            DataGrid grid = new DataGrid();

            grid.Columns.Add(new DataGridTextColumn { Header = "Наименование", Binding = new Binding("Name"), });
            grid.Columns.Add(new DataGridTextColumn { Header = "Значение", Binding = new Binding("Value") });

            // Each threshold appears twice, once as a percentage and once in volts, and every
            // value is copied from its text box without any added suffix.
            List<object[]> elements = new List<object[]>()
            {
                new object[] { "Напряжение. Согласованное напряжение, В:", matchVoltBox.Text },
                new object[] { "Перенапряжение. Значение порога, %:", perenaprPrecentBox.Text },
                new object[] { "Перенапряжение. Значение порога, В:", perenaprVoltBox.Text },
                new object[] { "Провал. Значение порога, %:", provalPrecentBox.Text },
                new object[] { "Провал. Значение порога, В:", provalVoltBox.Text },
                new object[] { "Пропадание. Значение порога, %:", propadPrecentBox.Text },
                new object[] { "Пропадание. Значение порога, В:", propadVoltBox.Text },
            };

            foreach (var element in elements)
            {
                // Each label and value pair becomes one row, displayed through the Name and Value
                // bindings.
                grid.Items.Add(new GridItemTemplate<object, object>(element[0], element[1]));
            }

            return grid;

        }

        private void readData(Action<bool> callback)
        {
            var Controller = (Engine.Model.VoltageControlModel.Controller)this.Controller;
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // Any task result other than OK blocks the model update and reports false; an
                // empty result list counts as success.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.OK).ToList().Count == 0)
                {
                    // Copying Gx data to the work model first lets the backup capture the values
                    // that were just read.
                    Controller!.FlowFromGxToWorkModel();
                    Controller!.FlowFromWorkToBackup();
                    callback(true);
                    return;
                }
                else
                {
                    callback(false);
                }
            });
        }

        private void writeData(Action<bool> callback)
        {
            var Controller = (Engine.Model.VoltageControlModel.Controller)this.Controller;
            TaskManager.AddTask(WriteTasks, (err) =>
            {
                // On a fully successful write, the models are refreshed the same way as after a
                // read.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.OK).ToList().Count == 0)
                {
                    Controller!.FlowFromGxToWorkModel();
                    Controller!.FlowFromWorkToBackup();
                }
            });
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Only whole-digit text passes, so "230.5" cannot be typed because "." is rejected.
            if (!Regex.IsMatch(e.Text, "^[0-9]+$"))
            {
                e.Handled = true;
            }
        }
    }
}
