/*
 * Shows and exchanges the three-phase meter's limiter settings: thresholds, durations and disable
 * flags for power, current, voltage, magnetic field and temperature. The constructor registers a
 * read task and a write task over the controller's collection, then starts a read. Each exchange
 * goes through TaskManager; only when every reported error equals NONE does the controller, on the
 * UI thread, move the values into the work model and then into the backup. GetCreatedDatagrid
 * exports the current GuiModel values as name/value rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using BrareLix.Engine;
using BrareLix.Engine.Model._3Ph.LimitersList;
using BrareLix.Tasks;
using BrareLix.Windows.ControlConfig;

namespace BrareLix.Windows.ThreePhaseWindow
{
    /// <summary>
    /// Логика взаимодействия для LimitersListThreePhase.xaml
    /// </summary>
    public partial class LimitersListThreePhase : ExtendedPage
    {
        /// <summary>
        /// The private readData and writeData cast this property back to the three-phase limiter
        /// Controller, so a different BaseController would throw InvalidCastException.
        /// </summary>
        public override BaseController Controller { get; set; } = new Controller();

        /// <summary>
        /// Static, so it keeps the instance that Collection.GuiModel returned when the type was
        /// first used; only the export grid reads it.
        /// </summary>
        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;

        public LimitersListThreePhase()
        {
            InitializeComponent();
            // Thresholds, durations and the "Отключен" boxes bind to the shared GuiModel.
            CommonGrid.DataContext = Collection.GuiModel;

            // The read task and the write task are both built over the same Controller.Collection.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
            ReadData();
        }

        public override void ReadData()
        {
            // The success flag that readData reports is discarded here.
            readData((result) => { });
        }

        public override void WriteData()
        {
            writeData((result) => { });
        }

        /// <summary>
        /// Reports true when the error list has no entry other than NONE, an empty list included,
        /// and only after both flows have run. Otherwise it reports false and leaves the model as
        /// it was.
        /// </summary>
        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NONE).ToList().Count == 0)
                {
                    // Dispatcher.Invoke waits for the UI thread, so the bound GuiModel changes
                    // there and callback(true) comes after the update.
                    Dispatcher.Invoke(() =>
                    {
                        controller.FlowFromGxToWorkModel();
                        controller.FlowFromWorkToBackup();
                    });
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            });
        }

        /// <summary>
        /// Mirrors readData over WriteTasks; a failed write calls back false and leaves the work
        /// model and backup unchanged.
        /// </summary>
        private void writeData(Action<bool> callback)
        {
            var controller = (Controller)Controller;
            TaskManager.AddTask(WriteTasks, (err) =>
            {
                // After a successful write the page shows what the meter objects now hold.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NONE).ToList().Count == 0)
                {
                    Dispatcher.Invoke(() =>
                    {
                        controller.FlowFromGxToWorkModel();
                        controller.FlowFromWorkToBackup();
                    });
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            });
        }

        /// <summary>
        /// Builds a fresh grid on each call from the values GuiModel holds at that moment; the rows
        /// are copies, not live bindings.
        /// </summary>
        public override DataGrid GetCreatedDatagrid()
        {
            var grid = new DataGrid();

            grid.Columns.Add(new DataGridTextColumn() { Header = "Наименование", Binding = new Binding("Name") });
            grid.Columns.Add(new DataGridTextColumn() { Header = "Значение", Binding = new Binding("Value") });

            // Eighteen rows: three each for power and current, and four each for voltage, magnetic
            // field and temperature, which add a return duration. Flags print as "да" or "нет".
            var rows = new List<object[]>()
            {
                new object[] { "Ограничитель по мощности. Порог, кВт:", guiModel.PowerLimiterUpd },
                new object[] { "Ограничитель по мощности. Длительность превышения, с:", guiModel.PowerLimiterDuration },
                new object[] { "Ограничитель по мощности. Отключен:", guiModel.IsCheckedPowerLimiter ? "да" : "нет" },
                new object[] { "Ограничитель по току. Порог, А:", guiModel.AmperageLimiterUpd },
                new object[] { "Ограничитель по току. Длительность превышения, с:", guiModel.AmperageLimiterDuration },
                new object[] { "Ограничитель по току. Отключен:", guiModel.IsCheckedAmperageLimiter ? "да" : "нет" },
                new object[] { "Ограничитель по напряжению. Порог, В:", guiModel.VoltageLimiterUpd },
                new object[] { "Ограничитель по напряжению. Длительность превышения, с:", guiModel.VoltageLimiterDuration },
                new object[] { "Ограничитель по напряжению. Длительность возврата, с:", guiModel.VoltageLimiterTimer },
                new object[] { "Ограничитель по напряжению. Отключен:", guiModel.IsCheckedVoltageLimiter ? "да" : "нет" },
                new object[] { "Ограничитель по магнитному полю. Порог, мТл:", guiModel.MagneticLimiter },
                new object[] { "Ограничитель по магнитному полю. Длительность превышения, с:", guiModel.MagneticLimiterDuration },
                new object[] { "Ограничитель по магнитному полю. Длительность возврата, с:", guiModel.MagneticLimiterTimer },
                new object[] { "Ограничитель по магнитному полю. Отключен:", guiModel.IsCheckedMagneticLimiter ? "да" : "нет" },
                new object[] { "Ограничитель по температуре. Порог, °C:", guiModel.TemperatureLimiter },
                new object[] { "Ограничитель по температуре. Длительность превышения, с:", guiModel.TemperatureLimiterDuration },
                new object[] { "Ограничитель по температуре. Длительность возврата, с:", guiModel.TemperatureLimiterTimer },
                new object[] { "Ограничитель по температуре. Отключен:", guiModel.IsCheckedTemperatureLimiter ? "да" : "нет" },
            };

            foreach (var row in rows)
            {
                // Name holds the label and Value holds the raw number or flag text, matching the
                // two column bindings.
                grid.Items.Add(new Pair<object, object>(row[0], row[1]));
            }

            return grid;
        }
    }
}
