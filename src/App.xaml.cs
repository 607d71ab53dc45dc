using System.Windows;

namespace BrareLix
{
    /// <summary>
    /// Приложение; первым окном открывается MainWindow, на которое ссылается весь код.
    /// </summary>
    public partial class App : Application
    {
    }
}
