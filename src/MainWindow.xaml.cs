/*
 * Main window of the meter tool. It builds the page tree for the chosen phase type and opens the
 * page picked in the tree inside PageFrame. The Read, Write and Export buttons are passed on to
 * the open page. The Driver made in the constructor does the connecting, and its task manager is
 * given to every ExtendedPage through a static property, so all pages queue their work on one
 * manager.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using BrareLix.Models;
using BrareLix.Windows;

namespace BrareLix
{
    /// <summary>
    /// Главное окно: дерево страниц, фрейм выбранной страницы, список сообщений и журнал обмена.
    /// </summary>
    public partial class MainWindow : Window
    {
        public Driver driver;

        public MainWindow()
        {
            InitializeComponent();
            // The driver must exist before the next line, which takes its task manager and stores
            // it for all pages.
            driver = new Driver(this);
            ExtendedPage.TaskManager = driver.taskManager;
            // Runs after InitializeComponent because it reads the phase radio button and fills
            // MenuTree.
            FillTree();
        }

        /// <summary>
        /// Подключает или отключает прибор учёта; после подключения читает заводской номер и версию ПО.
        /// </summary>
        private async void ConnectButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tuple holds an error code and the meter model name. Any code not listed in
                // the switch gives null, and no message is shown.
                var (error, model) = await driver.Connection();
                string message = error switch
                {
                    Driver.ErrorEnum.SRV_ADDRESS_INCORRECT => "Не задан адрес прибора учёта",
                    Driver.ErrorEnum.SERIAL_PORT_INCORRECT => "COM-порт не выбран или занят",
                    Driver.ErrorEnum.TCP_ADDRESS_INCORRECT => "Не задан IP-адрес или порт",
                    Driver.ErrorEnum.DLMS_ERROR_CONNECTION => "Не удалось подключиться к прибору учёта",
                    Driver.ErrorEnum.CONNECTION_WAS_LOSS => "Связь с прибором учёта потеряна",
                    Driver.ErrorEnum.OTHER_REASON => "Неизвестный тип подключения",
                    _ => null
                };
                if (message != null)
                {
                    AddErrorBox(message, InfoType.Error);
                }
                if (driver.Status == Driver.EnumStatus.CONNECTED)
                {
                    ConnectButton.Content = "Отключиться";
                    AddErrorBox("Подключен прибор учёта " + model, InfoType.Normal);
                    // Both reads finish before the labels use their Value. Each value is cast to
                    // byte[] and decoded as ASCII. A failure lands in the catch and is shown as an
                    // error, and the open page is still refreshed afterwards.
                    await driver.ReadOneObject(driver.SObjects.serialNumberPU);
                    await driver.ReadOneObject(driver.SObjects.deviceId);
                    ipuNumber.Content = Encoding.ASCII.GetString((byte[])driver.SObjects.serialNumberPU.Value);
                    poVersion.Content = Encoding.ASCII.GetString((byte[])driver.SObjects.deviceId.Value);
                }
            }
            catch (System.Exception ex)
            {
                AddErrorBox(ex.Message, InfoType.Error);
            }
            (PageFrame.Content as IPage)?.UpdatePage();
        }

        public void Disconnecting()
        {
            ConnectButton.Content = "Подключиться";
            ipuNumber.Content = "";
            poVersion.Content = "";
            (PageFrame.Content as IPage)?.UpdatePage();
        }

        /// <summary>
        /// Read, Write and Export act only when the frame holds an ExtendedPage. For any other
        /// page, or an empty frame, the null-conditional call does nothing.
        /// </summary>
        private void ReadButton_Click(object sender, RoutedEventArgs e)
        {
            (PageFrame.Content as ExtendedPage)?.ReadData();
        }

        private void WriteButton_Click(object sender, RoutedEventArgs e)
        {
            (PageFrame.Content as ExtendedPage)?.WriteData();
        }

        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            var grid = (PageFrame.Content as ExtendedPage)?.GetCreatedDatagrid();
            if (grid != null)
            {
                ExcelHelper.ExportToExcelFile(grid);
            }
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            PageFrame.Content = new LocalSettings();
        }

        private void FirmwareButton_Click(object sender, RoutedEventArgs e)
        {
            PageFrame.Content = new UpgradeFirmwarePage();
        }

        private void ConfiguratorStateButton_Click(object sender, RoutedEventArgs e)
        {
            PageFrame.Content = new ConfiguratorStatePage();
        }

        private void FillTree()
        {
            // IsChecked is a nullable bool, so an unset radio button counts as unchecked and gives
            // the single-phase tree.
            var tree = ThreePhaseRadio.IsChecked == true ? ThreePhaseTree.GetTree() : SinglePhaseTree.GetTree();
            MenuTree.ItemsSource = Trees.GetItems(tree);
        }

        private void Phase_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the XAML is still loading, before MenuTree is assigned, so
            // the tree is filled only once MenuTree exists.
            if (MenuTree != null) FillTree();
        }

        /// <summary>
        /// Страница — класс, имя которого совпадает с последней частью uid без учёта регистра;
        /// у групп uid нет, неизвестный uid открывает _404.
        /// </summary>
        private void MenuTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            string uid = (e.NewValue as TreeViewItem)?.Uid;
            if (string.IsNullOrEmpty(uid)) return;
            // Takes the text after the last slash. For "ControlConfig/DisplayNew", LastIndexOf
            // gives 13, so the name is "DisplayNew". With no slash it gives -1, so the whole uid
            // is used.
            string name = uid.Substring(uid.LastIndexOf('/') + 1);
            // Scans the Page types of this assembly and ignores case, so "displaynew" still finds
            // DisplayNew. If several types match, the first one wins.
            var type = typeof(MainWindow).Assembly.GetTypes().FirstOrDefault(t =>
                typeof(Page).IsAssignableFrom(t) && string.Equals(t.Name, name, System.StringComparison.OrdinalIgnoreCase));
            PageFrame.Content = System.Activator.CreateInstance(type ?? typeof(Windows._404));
        }

        public void AddErrorBox(string msg, InfoType type)
        {
            // Inserting at index 0 keeps the newest message at the top. AddLogBox does the same
            // for the exchange log.
            InfoListView.Items.Insert(0, new InfoItem(msg, type));
        }

        public void AddLogBox(string msg, LogType type)
        {
            LogListView.Items.Insert(0, new LogItem(msg, type));
        }
    }
}
