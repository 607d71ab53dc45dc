/*
 * Controls the meter's load relay. It shows the relay and control state, the control mode and the
 * cover-opening disconnect settings, and lets the user switch the relay on or off. One
 * ReadListObjects task and one WriteListObjects task over the controller's collection are
 * registered at construction and reused by every read and write. After a fully successful run the
 * controller copies the Gx values to the work model and then to the backup. Connect and disconnect
 * run the controller's method objects through MethodExecute, update the shared button flags on
 * success and queue re-reads. GetCreatedDatagrid turns the values currently on screen into a
 * name/value table.
 */
using Gurux.DLMS.Objects.Enums;
using BrareLix.Engine;
using BrareLix.Engine.Model.RelayControl;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace BrareLix.Windows.LoadManagement
{
    /// <summary>
    /// Логика взаимодействия для RelayControlPage.xaml
    /// </summary>
    public partial class RelayControlPage : ExtendedPage
    {
        public override Engine.BaseController Controller { get; set; } = new Engine.Model.RelayControl.Controller();

        /// <summary>
        /// Static, so it is read once from Collection when the type is first used and is shared by
        /// every instance of the page. All button and checkbox flags are written through it.
        /// </summary>
        private static GuiModel guiModel = Collection.GuiModel;

        private static MeterModel meterModel = Collection.MeterModel;

        private static bool isRelayAlwaysOn = false;

        public RelayControlPage()
        {
            InitializeComponent();

            CommonGrid.DataContext = Collection.GuiModel;

            foreach (var item in Data.ComboBoxRelayControlMode.Values)
                ComboBoxRelayMode.Items.Add(item);

            // Each of these lists is built once here and holds one task over the same collection.
            // Every later read or write reuses them instead of creating a new task.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));

            // Preselects the combo item equal to the mode value currently held in the GUI model.
            ComboBoxRelayMode.SelectedItem = guiModel.ModeControl;

            // The constructor queues a read right away, so values are requested as soon as the
            // page is created.
            ReadData();
        }


        private void BtnRelayOn_Click(object sender, EventArgs e)
        {
            connectRelay(result =>
            {
                // After a successful connect, "on" is disabled, "off" is enabled, and another read
                // refreshes the shown state.
                if (result == true)
                {
                    guiModel.IsEnabledBtnOn = false;
                    guiModel.IsEnabledBtnOff = true;
                    readData(c => { });
                }
                else
                    MsgHelper.AddMsgToMainWindowInfoListView("Не удалось выполнить команду", InfoType.Warning);
            });

            // This read is queued right after the connect request without waiting for its result,
            // so a successful connect leads to two reads.
            readData(result => { });
        }

        private void BtnRelayOff_Click(object sender, EventArgs e)
        {
            disconnectRelay(result =>
            {
                if (result == true)
                {
                    // Mirror of the connect case: after a successful disconnect only "on" stays
                    // enabled, and the state is read again.
                    guiModel.IsEnabledBtnOn = true;
                    guiModel.IsEnabledBtnOff = false;
                    readData(c => { });
                }
                else
                    MsgHelper.AddMsgToMainWindowInfoListView("Не удалось выполнить команду", InfoType.Warning);
            });

            readData(result => { });
        }


        /// <summary>
        /// The buttons and checkboxes are enabled and both cover flags are cleared before the read,
        /// so the page shows defaults until the callback fills in values. The two button setters
        /// keep the buttons opposite, so "Включить" is set last and stays enabled.
        /// </summary>
        public override void ReadData()
        {
            guiModel.IsEnabledBtnOff = true;
            guiModel.IsEnabledBtnOn = true;
            guiModel.IsEnabledChkTerminalCover = true;
            guiModel.IsCheckedTerminalCover = false;
            guiModel.IsEnabledChkCaseCover = true;
            guiModel.IsCheckedCaseCover = false;
            readData(result => { });
        }

        public override void WriteData()
        {
            writeData(result => { });
        }

        private void readData(Action<bool> callback)
        {
            var controller = (Engine.Model.RelayControl.Controller)Controller;

            // ReadTasks carries the read task registered in the constructor. The result counts as
            // success only when no entry other than Success is returned, and an empty list also
            // counts as success.
            TaskManager.AddTask(ReadTasks,
                err =>
                {
                    if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                    {
                        controller.FlowFromGxToWorkModel();
                        controller.FlowFromWorkToBackup();
                        callback(true);
                    }
                    else
                        callback(false);
                });
        }

        private void writeData(Action<bool> callback)
        {
            var controller = (Engine.Model.RelayControl.Controller)Controller;

            // Reuses the single write task from the constructor, then copies the result into the
            // models with the same Gx-to-work-to-backup order that the read uses.
            TaskManager.AddTask(writeTasks, err =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);
                }
                else
                    callback(false);
            });
        }

        private void disconnectRelay(Action<bool> callback)
        {
            // Only the returned error list decides success. The page state is refreshed by the
            // reads that the button handlers queue.
            var task = new MethodExecute(((Engine.Model.RelayControl.Controller)Controller).DisconnectMethod);

            TaskManager.AddTask(task, err =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    callback(true);
                }
                else
                    callback(false);
            });
        }

        private void connectRelay(Action<bool> callback)
        {
            var task = new MethodExecute(((Engine.Model.RelayControl.Controller)Controller).ConnectMethod);

            TaskManager.AddTask(task, err =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    callback(true);
                }
                else
                    callback(false);
            });
        }

        private void CheckBoxRelayCaseTerminalOff_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Builds a detached two-column grid from what the controls show right now, not from the
        /// models. Each call makes a fresh grid with six rows in a fixed order.
        /// </summary>
        public override DataGrid GetCreatedDatagrid()
        {
            var grid = new DataGrid();

            grid.Columns.Add(new DataGridTextColumn() { Header = "Наименование", Binding = new System.Windows.Data.Binding("Name") });
            grid.Columns.Add(new DataGridTextColumn() { Header = "Значение", Binding = new System.Windows.Data.Binding("Value") });

            var rows = new List<object[]>();
            rows.Add(new object[] { "Аппаратная блокировка реле. Состояние блокиратора:", releBlockStatusBox.Text });
            rows.Add(new object[] { "Состояние реле:", TextBoxRelayState.Text });
            rows.Add(new object[] { "Статус управления:", TextBoxControlState.Text });
            rows.Add(new object[] { "Режим управления:", ComboBoxRelayMode.Text });
            // Each cover checkbox turns into "вкл" when checked and into "выкл" otherwise.
            rows.Add(new object[] { "Настройки отключений. По крышке клеммников:", CheckBoxRelayCaseTerminalOff.IsChecked.Value ? "вкл" : "выкл" });
            rows.Add(new object[] { "Настройки отключений. По крышке корпуса:", CheckBoxRelayCaseMeterOff.IsChecked.Value ? "вкл" : "выкл" });

            foreach (var row in rows)
                grid.Items.Add(new { Name = row[0], Value = row[1] });

            return grid;
        }
    }
}
