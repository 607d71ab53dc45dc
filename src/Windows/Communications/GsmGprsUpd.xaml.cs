/*
 * Drives a page that reads and writes a device's GSM/GPRS settings. The constructor binds the
 * shared GUI model, fills the mode combo box, queues one read-list task and one write-list task
 * against the controller's collection, and starts a read at once. After a read or write whose
 * results are all OK, the controller moves values from the Gurux objects into the work model and
 * then into the backup, and the signal quality value selects the strength icon. The page can also
 * export its current field values as a three-column grid, and several preview handlers filter
 * keystrokes per text box.
 */
using System.Windows.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Gurux.DLMS.Objects;
using BrareLix.Engine.Model.GsmGprs;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Engine;
using BrareLix.Tasks;

namespace BrareLix.Windows.Communications
{
    public partial class GsmGprsUpd : ExtendedPage
    {
        /// <summary>
        /// Holds the page's controller. ReadData and WriteData cast it to Controller, so anything
        /// assigned through the setter must be that type or the cast throws.
        /// </summary>
        private BaseController controller = new Controller();
        public override BaseController Controller { get => controller; set => controller = value;}
        public GsmGprsUpd()
        {
            InitializeComponent();
            // Every binding under CommonGrid resolves against Collection.GuiModel, the same object
            // the signal quality is read from after each transfer.
            CommonGrid.DataContext = Collection.GuiModel;
            foreach (string str in Data.ComboBoxGsmMode.Values)
            {
                ComboBoxModeGsm.Items.Add(str);
            }
            // The tasks are registered before ReadData runs below, so the first read already has
            // its object list to fetch.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));
            ReadData();
        }

        public override void ReadData()
        {
            Controller controller = (Controller)Controller;
            // The callback runs when the queued tasks finish and receives their error list; the
            // cast throws if that list is not a List<DlmsTaskError>.
            TaskManager.AddTask(ReadTasks, (err) =>
            {
                // Models are refreshed only when every entry is OK. A single failed object skips
                // the whole update, leaving the work model and backup as they were.
                if (((List<DlmsTaskError>)err).Where((e) => e != DlmsTaskError.OK).ToList().Count == 0)
                {
                    // Order matters here: the work model is updated from the device objects before
                    // it is copied into the backup.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    try
                    {
                        // If the quality value cannot be converted, the exception is swallowed and
                        // the icon stays as it was.
                        double signal = Convert.ToDouble(Collection.GuiModel.QualitySignal);
                        ChangeLevelSignal(signal);
                    }
                    catch { }
                }
            });
        }
        public override void WriteData()
        {
            Controller controller = (Controller)Controller;
            TaskManager.AddTask(WriteTasks, (err) =>
            {
                // Same rule as after a read: the models and icon are refreshed only when all write
                // results are OK.
                if (((List<DlmsTaskError>)err).Where((e) => e != DlmsTaskError.OK).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    try
                    {
                        double signal = Convert.ToDouble(Collection.GuiModel.QualitySignal);
                        ChangeLevelSignal(signal);
                    }
                    catch { }
                }
            });
        }
        /// <summary>
        /// Builds a detached grid from each control's Text at call time, so it shows exactly what
        /// the page displays, including edits not yet written.
        /// </summary>
        public override DataGrid? GetCreatedDatagrid()
        {
            var dataGrid = new DataGrid();
            // The column bindings name Group, Name and Value, which must match the anonymous
            // object's property names below or the cells stay blank.
            dataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Группа",
                Binding = new System.Windows.Data.Binding(@"Group"),
            });
            dataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Наименование",
                Binding = new System.Windows.Data.Binding(@"Name")
            });
            dataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Значение",
                Binding = new System.Windows.Data.Binding(@"Value")
            });
            List<object[]> list = new List<object[]>();
            list.Add(new object[] { "Данные GSM устройства", "IP адрес", TextBoxIPmodem.Text });
            list.Add(new object[] { "Данные GSM устройства", "ICCID", TextBoxICCID.Text});
            list.Add(new object[] { "Данные GSM устройства", "Качество связи", TextBoxQuality.Text});
            list.Add(new object[] { "Точка доступа", "APN", TextBoxApn.Text});
            list.Add(new object[] { "Точка доступа", "Имя пользователя", TextBoxUser.Text});
            list.Add(new object[] { "Точка доступа", "Пароль", TextBoxPassApn.Text});
            // The mode row has an empty group text, so its first cell shows blank.
            list.Add(new object[] { "", "Режим работы", ComboBoxModeGsm.Text});
            list.Add(new object[] { "Клиент", "Основной адрес", TextBoxMainAddrClient.Text});
            list.Add(new object[] { "Клиент", "Резервный адрес", TextBoxReserveAddrClient.Text});
            list.Add(new object[] { "Сервер", "Порт сервера", TextBoxPortServer.Text});
            list.Add(new object[] { "AutoConnect", "Основной адрес", TextBoxMainAConnectAddr.Text});
            list.Add(new object[] { "AutoConnect", "Резервный адрес", TextBoxReserveAConnectAddr.Text});
            list.Add(new object[] { "AutoConnect", "Количество попыток", TextBoxRetryAutoConnect.Text});
            list.Add(new object[] { "AutoConnect", "Задержка между попытками, с", TextBoxAConnectRetryDelay.Text});
            foreach (object[] item in list)
            {
                dataGrid.Items.Add(new
                {
                    Group = item[0],
                    Name = item[1],
                    Value = item[2]
                });
            }
            return dataGrid;
        }

        private void ComboBoxModeGsm_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        /// <summary>
        /// Cancels the input by marking it handled when the typed text contains any non-digit. For
        /// example, "12" passes, while "1a" is dropped as a whole.
        /// </summary>
        private void NumberValidationTextBox(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }
        private void ChangeLevelSignal(double signal)
        {
            try
            {
                // Bands are checked from weakest up: -85 gives signalQuality1, -75 gives
                // signalQuality2, and -55 gives signalQuality4. The values 0 and 99 miss every
                // negative band and hit the signalQualityNone check before the above -50 band is
                // tested. Any other value above -50, and also 100 or NaN through the final else,
                // gets signalQuality5.
                if (signal <= -80) { InsertImage(
                    levelSignalImage,
                    (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQuality1"]); }
                else if (signal > -80 & signal <= -70) { InsertImage(levelSignalImage, (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQuality2"]); }
                else if (signal > -70 & signal <= -60) { InsertImage(levelSignalImage, (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQuality3"]); }
                else if (signal > -60 & signal <= -50) { InsertImage(levelSignalImage, (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQuality4"]); }
                else if (signal == 99 || signal == 0) { InsertImage(levelSignalImage, (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQualityNone"]); }
                else if (signal > -50 & signal < 99) { InsertImage(levelSignalImage, (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQuality5"]); }
                else { InsertImage(levelSignalImage, (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQuality5"]); }
            }
            catch (Exception exception)
            {
                // Failures, such as a missing resource or one that is not a BitmapImage, are
                // reported to the main window's list instead of propagating into the task
                // callback.
                MsgHelper.AddMsgToMainWindowInfoListView("Ошибка: " + exception.Message, InfoType.Error);
            }
        }

        /// <summary>
        /// Posts the assignment to the page's dispatcher so it runs on the UI thread whichever
        /// thread calls it; the call returns before the image is actually set.
        /// </summary>
        private void InsertImage(System.Windows.Controls.Image img, System.Windows.Media.Imaging.BitmapImage bitmapImage)
        {
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                // If setting the source throws, the no-signal icon is used instead.
                try { img.Source = bitmapImage; }
                catch { img.Source = (System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["signalQualityNone"]; }
            }));
        }

        /// <summary>
        /// Accepts only a single Latin letter or a dot per input event. Digits, spaces and any text
        /// longer than one character are rejected.
        /// </summary>
        private void Validate_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            if (!Regex.IsMatch(e.Text, "^[a-zA-Z.]$"))
            {
                e.Handled = true;
            }
        }

        private void TextBoxPassApn_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            var str = e.Text;
            // Only Cyrillic characters are blocked here; digits, symbols and Latin letters all
            // pass.
            if (Regex.IsMatch(str, @"[\p{IsCyrillic}]"))
                e.Handled = true;
        }

        private void TextBoxUser_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Same single-character rule as Validate_PreviewTextInput, with digits also allowed.
            if (!Regex.IsMatch(e.Text, "^[a-zA-Z0-9.]$"))
            {
                e.Handled = true;
            }
        }

        private void IPaddr_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Allows digits, dots and colons one character at a time. The pattern checks
            // characters, not address format, so "1..:" can still be typed.
            if (!Regex.IsMatch(e.Text, "^[0-9:.]$"))
            {
                e.Handled = true;
            }
        }
    }
}
