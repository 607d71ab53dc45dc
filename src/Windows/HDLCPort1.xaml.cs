using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BrareLix.Tasks;

using GuiOpticalPort = BrareLix.Engine.Model.OpticalPort.GuiModel;
using ModelOpticalPort = BrareLix.Engine.Model.OpticalPort;
using Gurux.DLMS.Objects.Enums;
using Gurux.DLMS.Objects;
using System.Windows.Automation.Text;

namespace BrareLix.Windows
{
    /// <summary>
    /// Оптический порт.
    /// </summary>
    public partial class HDLCPort1 : ExtendedPage
    {
        /// <summary>
        /// Ссылка на Controller.
        /// </summary>
        public override Engine.BaseController Controller { get; set; } = new ModelOpticalPort.Controller();

        /// <summary>
        /// Конструктор.
        /// </summary>
        public HDLCPort1()
        {
            // Инициализируем страницу.
            InitializeComponent();
            // The controls bind to the static optical-port model, so any other page bound to the
            // same model sees the same values.
            CommonGrid.DataContext = ModelOpticalPort.Collection.GuiModel;

            // The baud-rate choices are added in the order the dictionary's Values return them.
            foreach (var item in Engine.Model.OpticalPort.Data.ComboBoxOpticalPortBaudrate.Values)
            {
                ComboboxOptoBaudrate.Items.Add(item);
            }

            // Записываем все комманды
            readTasks.Add(new ReadListObjects(Controller.Collection));
            // Read and write tasks work on the same controller collection, so a write sends the
            // same objects that a read fills.
            writeTasks.Add(new WriteListObjects(Controller.Collection));

            // Запрашиваем данные с контроллера.
            ReadData();
        }

        /// <summary>
        /// Метод чтения данных.
        /// </summary>
        public override void ReadData()
        {
            ModelOpticalPort.Controller controller = (ModelOpticalPort.Controller)Controller;

            TaskManager.AddTask(ReadTasks, delegate (object err)
            {
                // The data is copied only if all tasks succeed. On any error the work model and
                // the backup keep their previous values.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    // Параметры успешно считаны, перезаписываем данные в рабочую модель и в бэкап.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        /// <summary>
        /// Метод записи данных.
        /// </summary>
        public override void WriteData()
        {
            ModelOpticalPort.Controller controller = (ModelOpticalPort.Controller)Controller;

            TaskManager.AddTask(WriteTasks, delegate (object err)
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    // After a successful write, the meter values are copied into the work model
                    // and the backup again, so the backup matches what was written.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        /// <summary>
        /// Создаёт таблицу отображающую настройки оптического порта.
        /// </summary>
        /// <returns>Созданная таблица с данными.</returns>
        public override DataGrid GetCreatedDatagrid()
        {
            DataGrid dataGrid = new DataGrid();
            dataGrid.Columns.Add(new DataGridTextColumn()
            {
                Header = "Наименование",
                Binding = new Binding("Name")
            });

            dataGrid.Columns.Add(new DataGridTextColumn()
            {
                Header = "Значение",
                Binding = new Binding("Value")
            });

            // The values are taken from the controls' current text, not from the model, so unsaved
            // edits also show up in the report.
            var list = new List<object[]>
            {
                new object[] { "Скорость, бод/с:", ComboboxOptoBaudrate.Text},
                new object[] { "Таймаут, с:", TextBoxOptoTimeout.Text},

                new object[] { "Размер окна (tx), байт:", TextBoxOptoWindowSizeTx.Text},
                new object[] { "Max длина (tx), байт:", TextBoxOptoMaxSizeTx.Text},

                new object[] { "Размер окна (rx), байт:", TextBoxOptoWindowSizeRx.Text},
                new object[] { "Max длина (rx), байт:", TextBoxOptoMaxSizeRx.Text},

                new object[] { "Адрес:", TextBoxOptoAddress.Text},
            };

            foreach (var item in list)
            {
                // Anonymous objects give the two columns the Name and Value properties they bind
                // to.
                dataGrid.Items.Add(new { Name = item[0], Value = item[1] });
            }

            return dataGrid;
        }

        /// <summary>
        /// Срабатывает после выбора скорости в Combobox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ComboboxOptoSpeed_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Событие которое объявляет работу текст бокса только с цифрами.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // PreviewTextInput only checks typed text. Pasted text and spaces can still get into
            // the box.
            Regex regex = new Regex("[^0-9]+"); // запрет на ввод всего кроме цифр
            e.Handled = regex.IsMatch(e.Text);  // при неверном вводе будем игнорировать ввод  
        }
    }
}
