/*
 * A settings page for the device connection. The constructor loads the shared driver's settings
 * into the controls, and each change handler writes its control's value straight back into those
 * settings. A two-second timer refills the serial port list on the UI thread. Most controls are
 * disabled while the driver is not disconnected. The device number the user types is offset by
 * 0x10 and mapped to a server address in one of two ranges, and the same mapping is reversed when
 * the page opens.
 */
using Gurux.Serial;
using BrareLix.ConfiguratorSettings;
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.Text;

namespace BrareLix.Windows
{
    // Конфигуратор
    public partial class LocalSettings : Page, IPage
    {   
        ~LocalSettings()
        {
            renewSerialPortTimer.Stop();
        }

        /// <summary>
        /// Rebuilds the port list and reselects the saved port. If the saved port is gone, or there
        /// are no ports, the settings get the "NULL" marker. Any exception is swallowed, so a
        /// failed scan leaves the list as far as it got.
        /// </summary>
        private void fillSerialPorts()
        {
            try
            {
                // Read before clearing, because clearing the list can raise SelectionChanged, and
                // ComboBoxComPorts_SelectionChanged would then overwrite PortName with the empty
                // selection.
                string savedPortName = drv.settings.serial.PortName;
                ComboBoxComPorts.Items.Clear();
                string[] ports = GXSerial.GetPortNames();
                foreach (string port in ports)
                    ComboBoxComPorts.Items.Add(port);

                // select port if existed in list
                if (ports.Length > 0)
                {
                    bool foundPort = false;

                    // The loop does not break, so if the name appears twice the last match stays
                    // selected.
                    for (int i = 0; i < ComboBoxComPorts.Items.Count; i++)
                        if (savedPortName == ComboBoxComPorts.Items[i].ToString())
                        {
                            ComboBoxComPorts.SelectedIndex = i;
                            foundPort = true;
                        }

                    if (!foundPort)
                        drv.settings.serial.PortName = "NULL";
                }
                else
                {
                    // no serial ports found
                    drv.settings.serial.PortName = "NULL";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The settings object shared with the main window's driver. Every handler here edits it in
        /// place.
        /// </summary>
        Driver drv = ((MainWindow)App.Current.MainWindow).driver;

        private System.Timers.Timer renewSerialPortTimer = new System.Timers.Timer();

        public LocalSettings()
        {
            InitializeComponent();

            // Elapsed runs on a thread-pool thread, so the refill is marshalled to the dispatcher
            // before it touches the combo box. Stopping and restarting around the refill makes the
            // next two seconds count from its end.
            renewSerialPortTimer.Elapsed += 
                (object o, ElapsedEventArgs e) => {
                    this.Dispatcher.BeginInvoke(() => 
                    {
                        renewSerialPortTimer.Stop();
                        fillSerialPorts();
                        renewSerialPortTimer.Start();
                    });
                };

            renewSerialPortTimer.Interval = 2000;
            renewSerialPortTimer.Start();
            
            // Fills the list at once instead of waiting for the first two-second tick.
            fillSerialPorts();

            if (drv.settings.connectionType == Back.Settings.ConnectionType.SERIAL)
            {
                checkComPort.IsChecked = true; checkTcp.IsChecked = false;
            }
            else if (drv.settings.connectionType == Back.Settings.ConnectionType.TCP)
            {
                checkComPort.IsChecked = false; checkTcp.IsChecked = true;
            }

            // Runs after fillSerialPorts, so the box shows the saved name or the "NULL" marker
            // that method may have just set.
            ComboBoxComPorts.Text = drv.settings.serial.PortName;
            ComboBoxSpeedComPorts.Text = drv.settings.serial.BaudRate.ToString();
            TextBoxTimeoutWaitSerial.Text = drv.settings.SerialTimeouts.WaitingTimeout.ToString();
            TextBoxRetryCountSerial.Text = drv.settings.SerialTimeouts.RetryCount.ToString();

            TextBoxIPAddr.Text = drv.settings.net.HostName;
            TextBoxIpPort.Text = drv.settings.net.Port.ToString();
            TextBoxTimeoutWaitTcp.Text = drv.settings.TcpTimeouts.WaitingTimeout.ToString();
            TextBoxRetryCountTcp.Text = drv.settings.TcpTimeouts.RetryCount.ToString();

            {
                // Reverses UpdateServerAddress. Example: server address 149 is at most 0xFF, so
                // 149 - 0x80 = 21, and 21 - 0x10 shows 5. Server address 16600 gives 16600 -
                // 0x4000 = 216, which shows 200.
                int addr_N3 = -1;
                if (drv.settings.ServerAddress > 0xFF)
                    addr_N3 = drv.settings.ServerAddress - 0x4000;
                else
                    addr_N3 = drv.settings.ServerAddress - 0x80;

                // A server address of zero or less leaves the box empty.
                TextBoxAddress.Text = (drv.settings.ServerAddress > 0) ? (addr_N3 - 0x10).ToString() : "";
            }

            TextBoxPass.Text = Encoding.UTF8.GetString(drv.settings.Password);
            ComboboxAccessLevel.Text = CommunicationSettings.GetClientString(drv.settings.ClientAddress);

            // While a connection exists, the whole settings grid is locked so the parameters
            // cannot change under it. UpdatePage applies the same rule later.
            if (drv.Status != Driver.EnumStatus.DISCONNECTED)
            {
                CommonGrid.IsEnabled = false;
            }
            else
            {
                CommonGrid.IsEnabled = true;
            }
        }

        #region handlers  
        private void ComboBoxSpeedCom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            try
            {
                // Items are TextBlocks holding the rate as text. With no selection the index is
                // -1, the lookup throws, and the old rate is kept.
                drv.settings.serial.BaudRate = Convert.ToInt32((ComboBoxSpeedComPorts.Items[ComboBoxSpeedComPorts.SelectedIndex] as TextBlock).Text);
            }
            catch
            {

            }
        }

        private void ComboBoxAccessLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int index = ComboboxAccessLevel.SelectedIndex;
                string access_level_str = (ComboboxAccessLevel.Items[index] as TextBlock).Text;

                int access_level = CommunicationSettings.GetClientAddress(access_level_str);
                // A result of 0 is not stored, so the previous ClientAddress stays.
                if (access_level != 0)
                {
                    drv.settings.ClientAddress = access_level;
                }
                
            }
            catch
            {

            }
        }

        private void ComboBoxComPorts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The settings are written before the media cast, so they still change if the
                // reader's media is not a GXSerial and the cast throws.
                drv.settings.serial.PortName = (string)ComboBoxComPorts.SelectedItem;
                GXSerial serial = (GXSerial)drv.reader.Media;
                serial.PortName = (string)ComboBoxComPorts.SelectedItem;
                drv.reader.Media = serial;
            }
            catch (Exception)
            {
            }
        }

        private void TextBoxIpaddr_TextChanged(object sender, TextChangedEventArgs e)
        {
            drv.settings.net.HostName = TextBoxIPAddr.Text;           
        }

        private void TextBoxIpPort_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Empty or non-numeric text fails conversion and leaves the previous port in the
                // settings.
                drv.settings.net.Port = Convert.ToInt32(TextBoxIpPort.Text);
            }
            catch
            {

            }
        }

        // Validate keyboard text input
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            // Cancels any typed text containing a character other than 0–9, so only digits reach
            // the box.
            e.Handled = regex.IsMatch(e.Text);
        }

        private void TextBoxAddress_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The typed number is offset by 0x10 and shown padded to four digits. Example: 5
                // gives 21, shown as "0021". Empty text throws, and nothing is updated.
                int deviceNumber = Convert.ToInt32(TextBoxAddress.Text) + 0x10;
                TextBoxDeviceAddress.Content = deviceNumber.ToString("D4");
                UpdateServerAddress(deviceNumber);
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Maps a device number to a server address. If adding 0x80 stays within 0xFF, it uses that
        /// sum; otherwise it adds 0x4000. Example: 21 gives 149; 216 gives 216 + 0x80 = 344, which
        /// is over 0xFF, so the result is 16600.
        /// </summary>
        private void UpdateServerAddress(int deviceNumber)
        {
            try
            {
                int serverAddress;

                if ((deviceNumber + 0x80) > 0xFF)
                    serverAddress = deviceNumber + 0x4000;
                else
                    serverAddress = deviceNumber + 0x80;

                drv.settings.ServerAddress = serverAddress;
            }
            catch 
            {
            }
        }

        // Пароль
        private void TextBoxPass_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Stored as ASCII bytes, one byte per character.
            drv.settings.Password = Encoding.ASCII.GetBytes(TextBoxPass.Text);
        }

        private void TimeoutWaitSerial_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The same pattern as the other numeric boxes: text that does not parse keeps the
                // old value.
                drv.settings.SerialTimeouts.WaitingTimeout = Convert.ToInt32(TextBoxTimeoutWaitSerial.Text);

            }
            catch
            {

            }
        }

        private void TimeoutWaitTcp_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                drv.settings.TcpTimeouts.WaitingTimeout = Convert.ToInt32(TextBoxTimeoutWaitTcp.Text);
            }
            catch
            {

            }
        }

        private void CountRetrySerial_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                drv.settings.SerialTimeouts.RetryCount = Convert.ToInt32(TextBoxRetryCountSerial.Text);
            }
            catch
            {

            }
        }

        private void CountRetryTcp_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                drv.settings.TcpTimeouts.RetryCount = Convert.ToInt32(TextBoxRetryCountTcp.Text);
            }
            catch
            {

            }
        }
        #endregion

        private void CheckComPort_Checked(object sender, RoutedEventArgs e)
        {
            // Ignored while connected, so the enabled grids and connectionType stay as they were.
            if (drv.Status != Driver.EnumStatus.DISCONNECTED)
                return;

            gridTcp.IsEnabled = false; 
            gridCom.IsEnabled = true;
            drv.settings.connectionType = Back.Settings.ConnectionType.SERIAL;
        }

        private void CheckComPort_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void CheckTcp_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The mirror of CheckComPort_Checked: it enables the TCP fields, disables the serial ones
        /// and switches connectionType to TCP.
        /// </summary>
        private void CheckTcp_Checked(object sender, RoutedEventArgs e)
        {
            if (drv.Status != Driver.EnumStatus.DISCONNECTED)
                return;

            gridTcp.IsEnabled = true; 
            gridCom.IsEnabled = false;
            drv.settings.connectionType = Back.Settings.ConnectionType.TCP;
        }

        #region IPage members

        public void ReadPage()
        {

        }

        public void WritePage()
        {

        }

        /// <summary>
        /// Called from outside to reapply the connection lock after the driver's status changes.
        /// </summary>
        public void UpdatePage()
        {
            if (drv.Status != Driver.EnumStatus.DISCONNECTED)
            {
                CommonGrid.IsEnabled = false;
            }
            else
            {
                CommonGrid.IsEnabled = true;
            }
        }
        #endregion

        #region IPAddr validation

        private void TextBoxIPAddr_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Accepts digits and '.'; only the first character of the composed text is tested.
            if (!Char.IsDigit(e.Text[0]) && e.Text != ".")
                e.Handled = true;
        }
        #endregion

        /// <summary>
        /// Holds the address box's text while broadcast is on, so unchecking can restore it.
        /// </summary>
        private string oldDeviceNumber = "";

        private void UseBroadcastAddressCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            TextBoxAddress.IsEnabled = false;
            BroadcastAddressPanel.IsEnabled = true;
            oldDeviceNumber = TextBoxAddress.Text;
            // -1 + 0x80 = 127, which is within 0xFF, so the server address becomes 127.
            UpdateServerAddress(-1);
            RB127.IsChecked = true;
        }

        private void UseBroadcastAddressCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            TextBoxAddress.IsEnabled = true;
            // This restores the number that was saved when broadcast was switched on. If that text
            // is empty or not a number, the server address is left as it is.
            if (int.TryParse(oldDeviceNumber, out int oldNumber))
                UpdateServerAddress(oldNumber + 0x10);
            // Returns the page to single-device mode: the broadcast choices are disabled and both
            // radio buttons are cleared.
            BroadcastAddressPanel.IsEnabled = false;
            RB127.IsChecked = false;
            RB16383.IsChecked = false;
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the button's content directly as the device number, without the 0x10
                // offset. Here the range test is on the number itself, not on the number plus
                // 0x80. Example: a content of 300 gives 300 + 0x4000 = 16684.
                int deviceNumber = Convert.ToInt32(((RadioButton)sender).Content.ToString());
                int serverAddress;

                if (deviceNumber > 0xFF)
                    serverAddress = deviceNumber + 0x4000;
                else
                    serverAddress = deviceNumber + 0x80;

                drv.settings.ServerAddress = serverAddress;
            }
            catch
            {
            }
        }
    }
}
