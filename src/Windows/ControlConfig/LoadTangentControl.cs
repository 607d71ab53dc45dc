/*
 * Page for a load-tangent threshold and its duration, read and written through task lists built
 * over Controller.Collection with CommonGrid bound to Collection.GuiModel. The constructor
 * registers one read and one write task and starts a read. A finished batch is a success only when
 * no reported error differs from DlmsTaskError.Success. Only then do FlowFromGxToWorkModel and
 * FlowFromWorkToBackup run, in that order. Input handlers keep porogBox to digits and one dot and
 * colour it red outside 0.02 to 5.67, keep timePorogBox to digits, and screen pasted text.
 * GetCreatedDatagrid copies both boxes' text into a two-row name/value grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using BrareLix.Tasks;
using BrareLix.Engine;
using BrareLix.Engine.Model.LoadTangentControlmModel;

namespace BrareLix.Windows.ControlConfig
{
    /// <summary>
    /// Логика взаимодействия для LoadTangentControl.xaml
    /// </summary>
    public partial class LoadTangentControl : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Controller();
        /// <summary>
        /// Type-wide casts of the shared GUI and meter models, taken once when the class is first
        /// initialised. A failed cast there would surface as a TypeInitializationException on first
        /// use of the page.
        /// </summary>
        private static GuiModel guiModel = (GuiModel)BrareLix.Engine.Model.LoadTangentControlmModel.Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)BrareLix.Engine.Model.LoadTangentControlmModel.Collection.MeterModel;
        
        public LoadTangentControl()
        {
            InitializeComponent();
            CommonGrid.DataContext = Collection.GuiModel;

            // Both tasks work on the same Controller.Collection and are added before the initial
            // ReadData below.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
            ReadData();
        }

        public override void ReadData()
        {
            readData((result) => { });
        }

        public override void WriteData()
        {
            writeData((result) => { });
        }

        public override DataGrid GetCreatedDatagrid()
        {
            var dataGrid = new DataGrid();

            dataGrid.Columns.Add(new DataGridTextColumn()
            {
                Header = "Наименование",
                Binding = new Binding("Name"),
            });

            dataGrid.Columns.Add(new DataGridTextColumn()
            {
                Header = "Значение",
                Binding = new Binding("Value"),
            });

            // Each entry is a label and the box text as typed, turned into one grid row in the
            // loop below; adding a row here needs no other change.
            List<object[]> table = new List<object[]>();

            table.Add(new object[]
            {
                "Тангенса нагрузки. Значение порога, %:",
                porogBox.Text,
            });

            table.Add(new object[]
            {
                "Тангенса нагрузки. Продолжительность, сек:",
                timePorogBox.Text,
            });

            foreach (object[] data in table)
            {
                // Element 0 becomes the Name column and element 1 the Value column through the
                // bindings above.
                dataGrid.Items.Add(new Pair<object, object>(data[0], data[1]));
            }

            return dataGrid;
        }

        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // For example, [Success, Success] passes, [Success, any other value] fails, and an
                // empty list passes.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);
                }
                else
                {
                    callback(false);

                }
            });
        }

        private void writeData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(WriteTasks, (err) =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        private void TextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent((typeof(string))))
            {
                string clipboard = (string)e.DataObject.GetData(typeof(string));
                // A paste goes through only when every character is a digit or '.' and the box has
                // no dot yet. For example, '1.5' into '2' is accepted, while '3' into '1.2' is
                // cancelled. Non-string data is not checked.
                if (!(clipboard.All(c => Char.IsDigit(c) || c == '.') && !((TextBox)sender).Text.Contains(".")))
                {
                    e.CancelCommand();
                }
            }
        }

        private void PorogBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Tests the last character of the composed text, so a single typed digit passes.
            bool digitCheck = char.IsDigit(e.Text, e.Text.Length - 1);
            // A lone '.' is accepted only while the box holds no dot, so typing '0.' then '.'
            // keeps '0.'.
            bool pointCheck = e.Text == "." && !((TextBox)sender).Text.Contains(".");
            if (!digitCheck && !pointCheck)
        {
            e.Handled= true;
        }
  }

private void TimePorogBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
{
    // The pattern tests only the first character, so a composition starting with a digit is
    // accepted.
    if (!Regex.IsMatch(e.Text, @"^[0-9]"))
    {
        e.Handled= true;
    }
}

private void PorogBox_OnTextChanged(object sender, TextChangedEventArgs e)
{
    // Dots become commas before parsing with the current culture, so '1.5' is parsed from '1,5'.
    // An empty or unparsable box turns red.
    if (!double.TryParse(((TextBox)sender).Text.Replace(".", ","), out double value))
    {
        ((TextBox)sender).Background = System.Windows.Media.Brushes.Red;
        return;
    }
    // Range is 0.02 to 5.67 inclusive: '0.02' and '5.67' stay white, '0.01' or '5.68' turn red.
    // The text itself is not changed.
    if (value < 0.02 || value > 5.67)
    {
        ((TextBox)sender).Background = System.Windows.Media.Brushes.Red;
    }
    else
    {
        ((TextBox)sender).Background = System.Windows.Media.Brushes.White;
    }
}
}
}
