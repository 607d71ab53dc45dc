namespace BrareLix.Engine.Model.MonthProfile
{
    /// <summary>
    /// The month profile's tariff and period choices are the day profile's.
    /// </summary>
    public class Data : DayProfile.Data
    {
    }
}
