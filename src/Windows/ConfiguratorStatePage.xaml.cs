/*
 * Displays the configurator state from a GUI model created for each page instance, and saves the
 * meter's configuration as JSON. The save handler asks for a .json path, awaits
 * DeviceSetup.ToJson, writes the text, and reports success or the exception message in the main
 * window list.
 */
using BrareLix.Engine;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Tasks;
using System.Windows;
using System.Windows.Controls;
using GuiConfiguratorState = BrareLix.Engine.Model.ConfiguratorState.GuiModel;
using ModelConfiguratorState = BrareLix.Engine.Model.ConfiguratorState;
using Gurux.DLMS.Objects;
using Microsoft.Win32;
using System;
using System.IO;

namespace BrareLix.Windows
{
    /// <summary>
    /// Interaction logic for ConfiguratorStatePage.xaml
    /// </summary>
    public partial class ConfiguratorStatePage : Page
    {
        /// <summary>
        /// Модель GUI.
        /// </summary>
        private GuiConfiguratorState GuiModel = new GuiConfiguratorState();

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public ConfiguratorStatePage()
        {
            InitializeComponent();
            // Unlike the static model on AccessSettings, each instance of this page gets its own
            // model.
            DataContext = GuiModel;

        }

        /// <summary>
        /// Reads the meter's configuration and saves it as JSON to the file the user chooses.
        /// </summary>
        private async void Save_State_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "JSON (*.json)|*.json", Title = "Сохранение состояния конфигуратора" };
            // ShowDialog returns bool?, so both a cancelled dialog (false) and null skip saving.
            if (dialog.ShowDialog() != true) return;
            try
            {
                // The JSON is fully built before the file is opened, so if ToJson throws, no file
                // is created; an existing file is overwritten.
                File.WriteAllText(dialog.FileName, await new DeviceSetup().ToJson());
                MsgHelper.AddMsgToMainWindowInfoListView("Состояние конфигуратора сохранено", InfoType.Info);
            }
            catch (Exception ex)
            {
                MsgHelper.AddMsgToMainWindowInfoListView("Ошибка сохранения состояния: " + ex.Message, InfoType.Error);
            }
        }
    }
}
