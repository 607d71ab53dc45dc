namespace BrareLix.Models
{
    /// <summary>
    /// Вид строки в журнале обмена главного окна.
    /// </summary>
    public enum LogType
    {
        Info,
        KeepAlive
    }
}
