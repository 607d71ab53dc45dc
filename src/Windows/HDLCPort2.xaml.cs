using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BrareLix.Tasks;

using GuiSerialPort = BrareLix.Engine.Model.SerialPort.GuiModel;
using ModelSerialPort = BrareLix.Engine.Model.SerialPort;

namespace BrareLix.Windows
{
    /// <summary>
    /// Последовательные порты.
    /// </summary>
    public partial class HDLCPort2 : ExtendedPage
    {
        /// <summary>
        /// Ссылка на Controller.
        /// </summary>
        public override Engine.BaseController Controller { get; set; } = new ModelSerialPort.Controller();

        /// <summary>
        /// Конструктор.
        /// </summary>
        public HDLCPort2()
        {
            // Инициализируем страницу.
            InitializeComponent();
            // The controls bind to the static serial-port model, which this page shares with any
            // other page that uses it.
            CommonGrid.DataContext = ModelSerialPort.Collection.GuiModel;

            // The baud-rate choices come from the serial-port data dictionary, not the optical
            // one, so the two lists can differ.
            foreach (var item in ModelSerialPort.Data.ComboBoxSerialPortBaudrate.Values)
            {
                ComboboxRs485Baudrate.Items.Add(item);
            }

            // Записываем все комманды
            readTasks.Add(new ReadListObjects(Controller.Collection));
            // Read and write tasks cover the same controller collection.
            writeTasks.Add(new WriteListObjects(Controller.Collection));

            // Запрашиваем данные с контроллера.
            ReadData();
        }

        /// <summary>
        /// Метод чтения данных.
        /// </summary>
        public override void ReadData()
        {
            ModelSerialPort.Controller controller = (ModelSerialPort.Controller)Controller;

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
            ModelSerialPort.Controller controller = (ModelSerialPort.Controller)Controller;

            TaskManager.AddTask(WriteTasks, delegate (object err)
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    // After a successful write, the work model and the backup are brought back in
                    // line with the meter.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }

        /// <summary>
        /// Создаёт таблицу отображающую настройки последовательного порта.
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

            // The values come from the control text, so the table shows what is on screen even if
            // it has not been written.
            var list = new List<object[]>
            {
                new object[] { "Скорость, бод/с:", ComboboxRs485Baudrate.Text},
                new object[] { "Таймаут, с:", TextBoxRs485Timeout.Text},

                new object[] { "Размер окна (tx), байт:", TextBoxRs485WindowSizeTx.Text},
                new object[] { "Max длина (tx), байт:", TextBoxRs485MaxSizeTx.Text},

                new object[] { "Размер окна (rx), байт:", TextBoxRs485WindowSizeRx.Text},
                new object[] { "Max длина (rx), байт:", TextBoxRs485MaxSizeRx.Text},

                new object[] { "Адрес:", TextBoxRs485Address.Text},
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
        public void ComboboxRs485Speed_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Событие которое объявляет работу текст бокса только с цифрами.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // Only typed text is filtered. Pasted text gets past this check.
            Regex regex = new Regex("[^0-9]+"); // запрет на ввод всего кроме цифр
            e.Handled = regex.IsMatch(e.Text);  // при неверном вводе будем игнорировать ввод  
        }
    }
}
