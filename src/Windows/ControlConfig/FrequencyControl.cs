/*
 * Page that reads and writes a frequency-deviation threshold through task lists built over
 * Controller.Collection, with CommonGrid bound to Collection.GuiModel. The constructor registers
 * one read and one write task and starts a read at once. When a batch finishes, it counts as a
 * success only if no reported error differs from DlmsTaskError.Success. Only then do
 * FlowFromGxToWorkModel and FlowFromWorkToBackup run, in that order. The limitFreq box is filtered
 * on keystroke and recoloured on every change to flag values outside 0 to 2.5, and
 * GetCreatedDatagrid copies its current text into a one-row name/value grid.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model.FrequencyControl;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BrareLix.Windows.ControlConfig
{
    /// <summary>
    /// Логика взаимодействия для FrequencyControl.xaml
    /// </summary>
    public partial class FrequencyСontrol : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Controller();

        public FrequencyСontrol()
        {
            InitializeComponent();
            // Sets the binding source for the page's controls before the ReadData call at the end
            // of this constructor.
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

        /// <summary>
        /// The two columns bind to Name and Value, so every row item added below must expose those
        /// properties.
        /// </summary>
        public override DataGrid GetCreatedDatagrid()
        {
            var dataGrid = new DataGrid();

            dataGrid.Columns.Add(new DataGridTextColumn()
            {
                Header = "Наименование",
                Binding = new System.Windows.Data.Binding("Name"),
            });

            dataGrid.Columns.Add(new DataGridTextColumn()
            {
                Header = "Значение",
                Binding = new System.Windows.Data.Binding("Value"),
            });


            // Takes limitFreq.Text exactly as typed, not a parsed number, so a value shown in red
            // is still exported unchanged.
            dataGrid.Items.Add(new Pair<string, string>("Порог отклонения от номинала по частоте, Гц:",
                                                        limitFreq.Text)
            );

            return dataGrid;
        }

        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // The cast expects the task manager to report a List<DlmsTaskError>. For example,
                // [Success, Success] passes, [Success, any other value] fails, and an empty list
                // also passes.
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

        private void limitFreq_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Only the first character of the composed text is checked: a digit or '.' passes,
            // anything else is swallowed by setting Handled.
            if (!char.IsDigit(e.Text[0]) && e.Text[0] != '.')
            {
                e.Handled= true;
                return;
            }
            // A dot is refused when the box already holds one, so typing '1.' and then '.' leaves
            // '1.'.
            if (e.Text[0] == '.' && ((TextBox)sender).Text.Contains('.'))
            {
                e.Handled = true;
                return;
            }
        }

        private void LimitFreq_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Dots become commas before parsing with the current culture, so '2.5' is parsed from
            // '2,5'. An empty or unparsable box turns red.
            if (!double.TryParse(((TextBox)sender).Text.Replace(".", ","), out double value))
            {
                ((TextBox)sender).Background = System.Windows.Media.Brushes.Red;
                return;
            }
            // Accepted range is 0 to 2.5 inclusive: '2.5' stays white, '2.6' turns red. Only the
            // colour changes; the text is left as entered.
            if (value < 0 || value > 2.5)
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
