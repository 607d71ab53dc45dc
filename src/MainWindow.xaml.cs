using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BrareLix.Models;

namespace BrareLix
{
    /// <summary>
    /// Главное окно: дерево страниц, фрейм выбранной страницы, список сообщений и журнал обмена.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            FillTree();
        }

        private void FillTree()
        {
            var tree = ThreePhaseRadio.IsChecked == true ? ThreePhaseTree.GetTree() : SinglePhaseTree.GetTree();
            MenuTree.ItemsSource = Trees.GetItems(tree);
        }

        private void Phase_Checked(object sender, RoutedEventArgs e)
        {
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
            string name = uid.Substring(uid.LastIndexOf('/') + 1);
            var type = typeof(MainWindow).Assembly.GetTypes().FirstOrDefault(t =>
                typeof(Page).IsAssignableFrom(t) && string.Equals(t.Name, name, System.StringComparison.OrdinalIgnoreCase));
            PageFrame.Content = System.Activator.CreateInstance(type ?? typeof(Windows._404));
        }

        public void AddErrorBox(string msg, InfoType type)
        {
            InfoListView.Items.Insert(0, new InfoItem(msg, type));
        }

        public void AddLogBox(string msg, LogType type)
        {
            LogListView.Items.Insert(0, new LogItem(msg, type));
        }
    }
}
