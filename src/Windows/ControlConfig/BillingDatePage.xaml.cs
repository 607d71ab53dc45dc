/*
 * Reads and sets the closing day of the billing period, kept as attribute 4 (the execution time)
 * of the DLMS action schedule 0.0.15.0.0.255. On creation the page binds its grid to the shared
 * GUI model, queues the controller's object list for reading and reads the schedule through the
 * main window's driver. Saving checks the typed day, builds a monthly execution time from it and
 * writes attribute 4 back. Input handlers keep the box to digits and mark values above 28.
 */
using System;
using BrareLix.Engine;
using BrareLix.Engine.Model.BillingDatePageModel;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Tasks;

using System.Collections.Generic;
using System.Linq;

using System.Windows.Media;

using Gurux.DLMS.Objects;
using Gurux.DLMS;
using System.Windows.Input;

namespace BrareLix.Windows.ControlConfig
{
    /// <summary>
    /// Логика взаимодействия для BillingDatePage.xaml
    /// </summary>
    public partial class BillingDatePage : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new Controller();
        /// <summary>
        /// Taken from the main window when the page is created, so that window must already exist
        /// and be a MainWindow.
        /// </summary>
        private Driver driver = ((MainWindow)System.Windows.Application.Current.MainWindow).driver;
        public BillingDatePage()
        {
            InitializeComponent();

            this.CommonGrid.DataContext = guiModel;
            this.readTasks.Add(new ReadListObjects(this.Controller.Collection));
            ReadData();
        }

        List<KeyValuePair<GXDLMSObject, int>> listObj = new List<KeyValuePair<GXDLMSObject, int>>();
        /// <summary>
        /// One instance is shared by reading and writing; WriteData replaces its ExecutionTime
        /// before sending attribute 4.
        /// </summary>
        GXDLMSActionSchedule actionSchedule = new GXDLMSActionSchedule() { LogicalName = "0.0.15.0.0.255" };

        public override async void ReadData()
        {
            readData(result => { });
            await driver.ReadOneObject(actionSchedule, 4, 1);
        }
        public override async void WriteData()
        {
            List<KeyValuePair<GXDLMSObject, int>> listObj = new List<KeyValuePair<GXDLMSObject, int>>();

            // The day is accepted only in 1..28, so the same closing day exists in every month,
            // February included; both bounds are checked on the typed value that is written.
            if (Convert.ToInt32(dayNumBox.Text) < 29 & Convert.ToInt32(dayNumBox.Text) > 0)
            {
                // In a DLMS date-time, 65535 and 255 mean not specified, so only the day is fixed:
                // input 15 gives an execution on the 15th of every month.
                actionSchedule.ExecutionTime = new GXDateTime[] { new GXDateTime(65535, 255, Convert.ToInt32(dayNumBox.Text), 255, 255, 255, 255) };

                listObj.Add(new KeyValuePair<GXDLMSObject, int>(actionSchedule, 4));
            }
            else
            {
                // Input 30 or 0 ends here: a warning is shown, the bound Day is reset to 28 and
                // nothing is written.
                MsgHelper.AddMsgToMainWindowInfoListView("Конец расчетного периода должно быть в диапзаоне [1;28]", InfoType.Warning);
                guiModel.Day = 28;
                return;
            }

            await driver.WriteObjects(listObj);
        }

        public override System.Windows.Controls.DataGrid GetCreatedDatagrid()
        {
            var DataGrid = new System.Windows.Controls.DataGrid();

            DataGrid.Columns.Add(new System.Windows.Controls.DataGridTextColumn { Header = "Наименование", Binding = new System.Windows.Data.Binding("Name") });
            DataGrid.Columns.Add(new System.Windows.Controls.DataGridTextColumn { Header = "Значение", Binding = new System.Windows.Data.Binding("Value") });

            // The row copies the box text at call time, which may differ from what the meter
            // holds.
            DataGrid.Items.Add(new Entity<string, string>("Дата расчетного периода. Конец расчетного периода, день месяца:", dayNumBox.Text));

            return DataGrid;
        }

        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(this.ReadTasks, (object err) =>
            {
                // Every error entry must be Success, an empty list included, before the controller
                // runs its two flow steps, in this order, and reports true.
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

            TaskManager.AddTask(this.WriteTasks, (object err) =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        private void dayNumBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // Only the upper bound is marked; 0 looks valid here and is refused by WriteData.
                // Empty or non-numeric text throws, and the catch leaves the styling as it was.
                if (Convert.ToInt32(dayNumBox.Text) > 28)
                {
                    dayNumBox.ToolTip = "Это поле введено не корректно!";
                    dayNumBox.BorderThickness = new System.Windows.Thickness(3);
                    dayNumBox.BorderBrush = Brushes.Red;
                }
                else
                {
                    dayNumBox.Background = Brushes.White;
                    dayNumBox.BorderThickness = new System.Windows.Thickness(1);
                    dayNumBox.BorderBrush = Brushes.Gray;
                }
            }
            catch (Exception) { }
        }

        private void dayNumBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // A typed chunk starting with a non-digit is dropped; an empty chunk makes IsDigit
                // throw, and the catch lets it through.
                if (!char.IsDigit(e.Text, 0))
                {
                    e.Handled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Static, so all instances of the page share these models, cast once when the type
        /// initializes.
        /// </summary>
        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;
    }
}
