/*
 * Lets the user pick a .bin or .hex firmware file and takes an identifier from its name. Both are
 * then sent to the main window's driver as an image transfer. The identifier can be edited before
 * loading, and loading asks for confirmation first.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using BrareLix.HelperClasses;
using BrareLix.Models;

namespace BrareLix.Windows;

public partial class UpgradeFirmwarePage
{
    private byte[] fileFirmware;
    private string firmwareIdent;

    public UpgradeFirmwarePage()
    {
        InitializeComponent();

        CurrentFirmwareLabel.Content = ((MainWindow) Application.Current.MainWindow).poVersion.Content.ToString();
    }

    private void OpenFileBtn_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "(*.bin)|*.bin|(*.hex)|*.hex";

            if (openFileDialog.ShowDialog() == false)
            {
                return;
            }

            var path = openFileDialog.FileName;

            string substring = "_v";
            string pattern = @"\.(bin|hex)$";

            var fileName = Path.GetFileName(path);
            var substringIndex = fileName.IndexOf(substring);

            // The identifier is everything after the first "_v". For "meter_v1.2.3.bin" this gives
            // "1.2.3.bin", and the next step strips ".bin" to leave "1.2.3". With no "_v", IndexOf
            // returns -1, and the whole name except its first character is kept.
            var firmwareVersionSubstring = fileName.Substring(substringIndex + substring.Length);

            string firmwareVersion = Regex.Replace(firmwareVersionSubstring, pattern, "");

            // The bytes are read first, so a file that can't be read keeps the earlier file and
            // its identifier together.
            fileFirmware = File.ReadAllBytes(path);
            firmwareIdent = FirmwareIdentTextBox.Text = firmwareVersion;
            
            OpenFileBtn.Background = new SolidColorBrush(Colors.ForestGreen);
            LoadFirmwareBTN.IsEnabled = true;
        }
        catch
        {
            MsgHelper.AddMsgToMainWindowInfoListView("Ошибка: не удалось открыть файл", InfoType.Error);
        }
    }

    private void LoadFirmwareBTN_OnClick(object sender, RoutedEventArgs e)
    {
        var userAgreeOption = MsgHelper.OpenDialogYesNoWindow(
            "Вы уверены что хотите загрузить новую прошивку на устройство? Это действие может привести к нестабильной работе устройства");
        if (!userAgreeOption) return;
        
        ((MainWindow)Application.Current.MainWindow).driver.RunImageTransfer(fileFirmware, Encoding.ASCII.GetBytes(firmwareIdent));
    }

    private void FirmwareIdentTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        // Keeps firmwareIdent in step with manual edits, so the value sent is whatever the box
        // holds when loading starts.
        firmwareIdent = FirmwareIdentTextBox.Text;
    }
}
