/*
 * Page for a magnetic-field fixation threshold, read and written through task lists built over
 * Controller.Collection with CommonGrid bound to Collection.GuiModel. The constructor registers
 * one read and one write task and starts a read. A finished batch is a success only if no reported
 * error differs from DlmsTaskError.Success. Only then do FlowFromGxToWorkModel and
 * FlowFromWorkToBackup run, in that order. Typed input is limited to single digits or dots, and
 * GetCreatedDatagrid exports the box's current text as a one-row name/value grid.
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

using BrareLix.Tasks;
using BrareLix.Engine;
using BrareLix.Engine.Model.ControlConfigs.MagneticFieldControl;

namespace BrareLix.Windows.ControlConfig
{
    /// <summary>
    /// Логика взаимодействия для MagneticFieldControlPage.xaml
    /// </summary>
    public partial class MagneticFieldControlPage : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Controller();

        public MagneticFieldControlPage()
        {
            InitializeComponent();
            CommonGrid.DataContext = Collection.GuiModel;

            // Both tasks share Controller.Collection and are added before the initial ReadData
            // below.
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

            // Exports MagneticFieldControlfBox.Text exactly as typed; no parsing or range check is
            // done on this page.
            dataGrid.Items.Add(new Pair<string, string>("Порог фиксации магнитного поля, мТл:",
                                                        MagneticFieldControlfBox.Text)
            );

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
                    // On failure neither flow method is called; only the callback receives false.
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
                    // A write uses the same all-Success test and runs the same two flows
                    // afterwards; a failed write calls neither.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern needs the whole composed text to be exactly one digit or '.'. For
            // example, '7' is accepted, while 'a' or a two-character composition such as '12' is
            // swallowed.
            if (!Regex.IsMatch(e.Text, @"^[0-9.]$"))
            {
                e.Handled= true;
            }
        }
    }
}
