using System.Windows;
using System.Windows.Controls;

namespace BrareLix.Windows
{
    /// <summary>
    /// Пустая страница, которую можно использовать саму по себе или для перехода внутри фрейма.
    /// </summary>
    public partial class _404 : Page
    {
        /// <summary>
        /// Builds the page from its XAML. It must run before any named element is used.
        /// </summary>
        public _404()
        {
            this.InitializeComponent();
        }
    }
}
