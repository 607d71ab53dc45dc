/*
 * Page for integration-interval settings that fills two period combo boxes and then reads and
 * writes its values through task lists built over Controller.Collection. The constructor binds
 * CommonGrid to Collection.GuiModel, copies every entry of Data.ComboBoxPeriodCapture.Values into
 * both boxes, registers one read and one write task and starts a read. A finished batch is a
 * success only if no reported error differs from DlmsTaskError.Success. Only then do
 * FlowFromGxToWorkModel and FlowFromWorkToBackup run, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using BrareLix.Tasks;
using BrareLix.Engine;

using BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl;

namespace BrareLix.Windows.ControlConfig
{
    /// <summary>
    /// Логика взаимодействия для IntegrationIntervalsControlPage.xaml
    /// </summary>
    public partial class IntegrationIntervalsControlPage : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Controller();

        public IntegrationIntervalsControlPage()
        {
            InitializeComponent();
            CommonGrid.DataContext = Collection.GuiModel;

            // Both boxes receive the same items in the same order, and they are filled before the
            // initial read below.
            foreach (string item in Data.ComboBoxPeriodCapture.Values)
            {
                intervalCmb1.Items.Add(item);
                intervalCmb2.Items.Add(item);
            }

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
        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // An empty error list also passes, since nothing in it differs from Success.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);
                }
                else
                {
                    // On failure neither flow method is called; only the callback learns of the
                    // result.
                    callback(false);
                }
            });
        }

        private void writeData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(WriteTasks, (err) =>
            {
                // A write uses the same all-Success test and runs the same two flows afterwards; a
                // failed write calls neither.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }
    }
}
