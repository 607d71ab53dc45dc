/*
 * A page that shows the meter's passport data. Its grid binds to the collection's GUI model, and
 * the constructor queues a read of the controller's object list. When the read finishes with no
 * errors, the controller moves the values into its work model and then into its backup.
 * GetCreatedDatagrid builds a separate two-column grid from the current text of the page's boxes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using BrareLix.Tasks;
using BrareLix.Engine.Model.Passport;

namespace BrareLix.Windows
{
    /// <summary>
    /// Паспортные данные
    /// </summary>
    public partial class PassportDetail : ExtendedPage
    {
        /// <summary>
        /// ReadData casts this back to Controller, so assigning a controller of another type would
        /// make that cast throw.
        /// </summary>
        public override BrareLix.Engine.BaseController Controller { get; set; } = new Controller();

		public PassportDetail()
		{
            InitializeComponent();
            CommonGrid.DataContext = Collection.GuiModel;
            readTasks.Add(new ReadListObjects(Controller.Collection));
            ReadData();           
        }

        public override void ReadData()
        {
            var controller = (Controller)Controller;
            TaskManager.AddTask(ReadTasks, (err) => {
                // Drops NONE entries, so any remaining entry means the read failed and the data is
                // not moved.
                var errors = (err as List<DlmsTaskError>)?.Where(e => e != DlmsTaskError.NONE).ToList();
                if (errors.Count != 0) 
                    return;
                
                // Order matters: the work model is filled from the read objects first, so the
                // backup copy takes the freshly read values.
                controller.FlowFromGxToWorkModel();
                controller.FlowFromWorkToBackup();
            });
        }

        public override DataGrid GetCreatedDatagrid()
        {
            var dg = new DataGrid();
            dg.Columns.Add(new DataGridTextColumn { Header = "Наименование", Binding = new Binding("Name") });
            dg.Columns.Add(new DataGridTextColumn { Header = "Значение", Binding = new Binding("Value") });

            // Each row pairs a caption with the current text of its box. This list sets the row
            // order in the grid.
            var data = new List<object[]>
            {
                new[]{"Версия ПО:", TextBoxAppVersion.Text},
                new[]{"Заводской номер:", TextBoxSerialNumber.Text},
                new[]{"Тип прибора:", TextBoxDeviceType.Text},
                new[]{"Версия метрологического ПО:", TextBoxMetrologyAppVersion.Text},
                new[]{"Производитель:", TextBoxManufacturer.Text},
                new[]{"Дата выпуска:", TextBoxManufactureDate.Text},

                new[]{"Версия СПОДЭС:", TextBoxSPODESVersion.Text},
                new[]{"Номинальное напряжение, В:", TextBoxNominalVoltage.Text},
                new[]{"Номинальный ток, А:", TextBoxNominalCurrent.Text},
                new[]{"Номинальная частота, Гц:", TextBoxNominalFrequency.Text},
                new[]{"Максимальный ток, А:", TextBoxMaxCurrent.Text},
                new[]{"Согласованное напряжение, В:", TextBoxReferenceVoltage.Text},
                new[]{"Постоянная счетчика А, имп/кВтч:", TextBoxPulseConstantA.Text},
                new[]{"Постоянная счетчика R, имп/кВарч:", TextBoxPulseConstantR.Text},
                new[]{"Коэффициент трансформации по току:", TextBoxCurrentCoefficient.Text},
                new[]{"Коэффициент трансформации по напряжению:", TextBoxVoltageCoefficient.Text}
            };

            foreach (var row in data)
                dg.Items.Add(new { Name = row[0], Value = row[1] } );

            return dg;
        }
    }
}
