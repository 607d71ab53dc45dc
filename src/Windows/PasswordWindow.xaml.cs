using System.Windows;
using System.Windows.Controls;

namespace BrareLix.Windows
{
    /// <summary>
    /// Interaction logic for PasswordWindow.xaml
    /// </summary>
    public partial class PasswordWindow : Window
    {
        public PasswordWindow()
        {
            // Must run first: it builds the XAML tree and assigns PasswordBox and CloseWindowBTN.
            InitializeComponent();
        }
    }
}
