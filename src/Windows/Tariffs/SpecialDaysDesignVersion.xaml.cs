/*
 * Page for the special days table. It binds the grid to the shared GUI model of the special days
 * collection and registers one read task and one write task over the controller's exchange list.
 * Reading queues the tasks and, only when every task reports NO_ERROR, copies device values into
 * the GUI model and then into the backup. WriteData takes another path, building a
 * GXDLMSSpecialDaysTable from the GUI model's entries and writing it through the main window's
 * driver.
 */
using Gurux.DLMS.Objects;
using BrareLix.Engine;
using BrareLix.Engine.Model.Tariffs.SpecialDays;
using BrareLix.HelperClasses;
using Gurux.Net;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;

namespace BrareLix.Windows.Tariffs
{
    public partial class SpecialDaysDesignVersion : ExtendedPage
    {
        /// <summary>
        /// Static, so every page instance shares the models that the collection's delegates fill;
        /// the casts throw if Collection holds other model types.
        /// </summary>
        static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        static MeterModel meterModel = (MeterModel)Collection.MeterModel;
        public override BaseController Controller { get; set; } = new Controller();

        public SpecialDaysDesignVersion()
        {
            InitializeComponent();
            MainGrid.DataContext = guiModel;
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
        }

        public override void ReadData()
        {
            readData((result) => { });
        }

        public override async void WriteData()
        {
            var arr = new GXDLMSSpecialDaysTable() { LogicalName = BrareLix.Models.SpodesObjects.Objects.SpecialDaysTable.obj.LogicalName };
            // The as-cast yields null when SpecialDaysTable is not a GXDLMSSpecialDay array,
            // leaving Entries null.
            arr.Entries = guiModel.SpecialDaysTable as GXDLMSSpecialDay[];
            await ((MainWindow)Application.Current.MainWindow).driver.Write(arr, 2, 1);
        }

        private void readData(Action<bool> callback)
        {
            Controller controller = (Controller)Controller;
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                //если нет ни одной ошибки, то все таски должны быть сериализованы правильно
                if ((err as List<DlmsTaskError>).Where((e) => (e != DlmsTaskError.NO_ERROR)).ToList().Count == 0)
                {
                    // The work model must be filled before it is copied to the backup, or the
                    // backup would get the old values.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);
                    return;
                }

                // Any failed task leaves both models unchanged and reports false.
                callback(false);
            });
        }

        private void writeData(Action<bool> callback)
        {
            Controller controller = (Controller)Controller;
            TaskManager.AddTask(WriteTasks, (err) =>
            {
                // After a clean write, both models are refreshed from the Gurux objects, as after
                // a read.
                if ((err as List<DlmsTaskError>).Where((e) => (e != DlmsTaskError.NO_ERROR)).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }
    }
}
