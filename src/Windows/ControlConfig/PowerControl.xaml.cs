/*
 * A power-limit settings page that binds its controls to the shared power-control GUI model and
 * reads from the meter as soon as it is built. Reading and writing each submit their task list to
 * TaskManager. When every task reports OK, the controller copies values from the Gx objects into
 * the work model and then into the backup. GetCreatedDatagrid builds a two-column table of labels
 * and current text-box values. Input handlers keep the threshold boxes numeric.
 */
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace BrareLix.Windows.ControlConfig
{
    public partial class PowerControl : ExtendedPage
    {
        /// <summary>
        /// readData and writeData cast this to the PowerControlModel controller, so assigning a
        /// controller of another type makes those casts throw InvalidCastException.
        /// </summary>
        public override Engine.BaseController Controller { get; set; } = new Engine.Model.PowerControlModel.Controller();
        private static Engine.Model.PowerControlModel.GuiModel guiModel = Engine.Model.PowerControlModel.Collection.GuiModel;
        private static Engine.Model.PowerControlModel.MeterModel meterModel = Engine.Model.PowerControlModel.Collection.MeterModel;
        public PowerControl()
        {
            InitializeComponent();
            CommonGrid.DataContext = Engine.Model.PowerControlModel.Collection.GuiModel;
            // The tasks are registered before ReadData on the next lines runs, so the first read
            // has work to submit.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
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

            grid.Columns.Add(new DataGridTextColumn {Header = "Наименование", Binding = new Binding("Name"),});
            grid.Columns.Add(new DataGridTextColumn {Header = "Значение", Binding = new Binding("Value") });

            // Interval boxes get ":00" appended, so an entry of "08" is shown as "08:00"; the
            // threshold values are shown exactly as typed.
            List<object[]> elements = new List<object[]>()
            {
                new object[] { "Превышение мощности. Порог, Вт:", porogTxt.Text },
                new object[] { "Превышение мощности. Порог в часы пиковых нагрузок, Вт:", porogHoursBox.Text },
                new object[] { "Первый интервал. Начало", startOneTimeBox.Text + ":00" },
                new object[] { "Первый интервал. Конец", endOneTimeBox.Text + ":00" },
                new object[] { "Второй интервал. Начало", startTwoTimeBox.Text + ":00" },
                new object[] { "Второй интервал. Конец", endTwoTimeBox.Text + ":00" },
            };

            foreach (var element in elements)
            {
                // Each pair fills one row, with the label in the first slot and the value in the
                // second, matching the Name and Value column bindings above.
                grid.Items.Add(new GridItemTemplate<object, object>(element[0], element[1]));
            }

            return grid;

        }

        private void readData(Action<bool> callback)
        {
            var Controller = (Engine.Model.PowerControlModel.Controller)this.Controller;
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // Success means no entry differs from OK, so an empty list also counts as success;
                // for example, [OK, OK] updates the models, while [OK, another error] calls back
                // false and leaves them unchanged.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.OK).ToList().Count == 0)
                {
                    // Gx values go to the work model before the work model is copied to the
                    // backup, so the backup receives the values just read.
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
            var Controller = (Engine.Model.PowerControlModel.Controller)this.Controller;
            TaskManager.AddTask(WriteTasks, (err) =>
            {
                // After a write in which every task succeeds, the models are refreshed in the same
                // order as after a read.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.OK).ToList().Count == 0)
                {
                    Controller!.FlowFromGxToWorkModel();
                    Controller!.FlowFromWorkToBackup();
                }
            });
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Each typed chunk must consist only of digits, so "5" is accepted and "-" or "," is
            // blocked.
            if (!Regex.IsMatch(e.Text, "^[0-9]+$"))
            {
                e.Handled = true;
            }
        }

        private void porogTxt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+V with Control alone is checked; the paste is blocked unless the whole
            // clipboard text parses as an int.
            if (e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control)
            {
                
                string clipboardText = Clipboard.GetText();
                if (!IsNumeric(clipboardText))
                {
                    e.Handled = true;
                }
            }
        }

        private bool IsNumeric(string text)
        {
            int result;
            // TryParse fails on empty text, on non-numeric text and on values beyond the Int32
            // range, such as "99999999999".
            return int.TryParse(text, out result);
        }
    }
}
