using BrareLix.Engine;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Tasks;
using System.Windows;
using System.Windows.Controls;
using GuiConfiguratorState = BrareLix.Engine.Model.ConfiguratorState.GuiModel;
using ModelConfiguratorState = BrareLix.Engine.Model.ConfiguratorState;
using Gurux.DLMS.Objects;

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
            // Each page instance creates its own model, unlike the port pages, which share a
            // static one.
            DataContext = GuiModel;

        }
    }
}
