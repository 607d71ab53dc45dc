namespace BrareLix.Engine.Model.NetworkQualityLog
{
    /// <summary>
    /// Period choices for the log filter: those of the monthly power-quality magazine.
    /// </summary>
    public class Data : MonthlyPowerQualityMagazine.Data
    {
    }
}
