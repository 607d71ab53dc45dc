namespace BrareLix.Windows
{
    /// <summary>
    /// Страница, которую главное окно обновляет при смене состояния подключения.
    /// </summary>
    public interface IPage
    {
        void ReadPage();
        void WritePage();
        void UpdatePage();
    }
}
