namespace BrareLix.Models
{
    /// <summary>
    /// Вид сообщения в списке информации главного окна.
    /// </summary>
    public enum InfoType
    {
        Normal,
        Error,
        Warning,
        Info
    }
}
